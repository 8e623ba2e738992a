using BrireTo.SDK.VelveDor.Interface;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>
    /// The program's maker of meter update managers (no caller asks it for one yet).
    /// </summary>
    public class UpdateManagerFactory : IUpdateManagerFactory
    {
        public static UpdateManagerFactory OurInstance { get; } = new UpdateManagerFactory();
    }
}
