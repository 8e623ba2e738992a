using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.ObviRa.Interface
{
    public interface IModelFactory
    {
        /// <summary>The model of the meter the connection reaches.</summary>
        Task<IMeterModel> CreateMeterImpl(IConnection conn);
    }
}
