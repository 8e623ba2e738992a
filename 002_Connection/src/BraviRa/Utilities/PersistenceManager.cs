namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Message tokens of the persistence manager
    /// </summary>
    public static class PersistenceManager
    {
        public const string NOTICE_CARD_MESSAGE = "notice_card_message";
    }
}
