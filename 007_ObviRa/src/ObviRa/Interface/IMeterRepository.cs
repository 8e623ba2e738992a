using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.ObviRa.Interface
{
    /// <summary>The program's store of the meters it has met.</summary>
    public interface IMeterRepository
    {
        /// <summary>Keeps the meter's calibration as first read, when the store holds none for it yet.</summary>
        Task UpdateInitialCalInfo(IMeterModel meter);
    }

    /// <summary>The program's data stores, handed to a model by the program that hosts it.</summary>
    public interface IDataRepository
    {
        Task<IMeterRepository> GetMetersAsync();
    }

    /// <summary>The program's test tables of drive and archive operations.</summary>
    public interface IAppTablesRepository
    {
        void TestAddDriveOperation();
        void TestAddArchiveOperation();
    }
}
