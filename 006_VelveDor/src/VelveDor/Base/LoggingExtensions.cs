using Splat;

namespace BrireTo.SDK.VelveDor.Base
{
    public static class LoggingExtensions
    {
        /// <summary>The logger of the view model's type.</summary>
        public static IFullLogger Log(this TabViewModelBase viewModel) => Locator.Current.GetService<ILogManager>().GetLogger(viewModel.GetType());

        /// <summary>Logs the message as the sender's.</summary>
        public static void Debug(this IFullLogger logger, object sender, string message) => logger.Debug($"{sender.GetType().Name}: {message}");
    }
}
