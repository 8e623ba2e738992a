using System.Threading.Tasks;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Async event handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    /// <typeparam name="ArgType"></typeparam>
    public delegate Task AsyncEventHandler<ArgType>(object sender, ArgType args);
}
