using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public partial class SlmRecord
    {
        public void Serialize(IArchive ar)
        {
        }
    }
}
