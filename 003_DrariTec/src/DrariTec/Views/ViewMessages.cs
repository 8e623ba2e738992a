namespace DrariTec.Views
{
    /// <summary>
    /// The messages the pages send and follow through MessagingCenter.
    /// </summary>
    public static class ViewMessages
    {
        /// <summary>A dosimeter's configuration picker is to show.</summary>
        public const string ConfigurationPicker = nameof(ConfigurationPicker);

        /// <summary>A file's page closed: the connection's details are to show again.</summary>
        public const string ConnectionDetails = nameof(ConnectionDetails);
    }
}
