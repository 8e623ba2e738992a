using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Interface;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class NewMeterModel
    {
        NewMeterModel(IConnection connection) => Connection = connection;

        /// <summary>A model for a meter of a kind the program has no model for, with the meter's identity and status read.</summary>
        public static async Task<INewMeterModel> CreateModelFromModelReader(IConnection connection)
        {
            var model = new NewMeterModel(connection);
            await model.Initialization.ConfigureAwait(false);
            return model;
        }
    }
}
