using System.Threading.Tasks;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class AsyncEventHandlerExtensions
    {
        /// <summary>
        /// Runs every handler of the event in turn, each awaited before the next
        /// </summary>
        public static async Task InvokeAsync<ArgType>(this AsyncEventHandler<ArgType> handler, object sender, ArgType args)
        {
            if (handler == null)
                return;
            foreach (AsyncEventHandler<ArgType> h in handler.GetInvocationList())
                await h(sender, args).ConfigureAwait(false);
        }
    }
}
