using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class Mx21MeterModel
    {
        public Mx21MeterModel(IWelnoVo connection) : base(connection)
        {
        }
    }
}
