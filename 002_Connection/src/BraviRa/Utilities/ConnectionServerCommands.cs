/*
 * Holds the command names exchanged with the connection server as string constants, so senders and
 * receivers share one spelling. Because they are const, their values are copied into each caller
 * at compile time. Changing one means rebuilding every assembly that uses it.
 */
namespace BrireTo.SDK.BraviRa.Utilities
{
    public static class ConnectionServerCommands
    {
        public const string RESEND_ITEMS = "resend";
        public const string ADD_HOST = "addHost";
        public const string SHUTDOWN = "shutdown";
        public const string REFRESH_METERS = "refreshMeters";
        public const string NEW_FILES = "newFiles";
        public const string EXCLUDE = "exclude";
        public const string INCLUDE = "include";
        public const string INCLUDE_FOR_AUTODOWNLOAD = "includeForAutoDownload";
        public const string EXCLUDE_FOR_AUTODOWNLOAD = "excludeForAutoDownload";
        public const string SET_AUTODOWNLOAD = "setAutoDownload";
        public const string PING = "ping";
        public const string PONG = "pong";
        public const string QUERY_UDP = "queryudp";
        public const string PING_DEVICE = "pingDevice";
        public const string MOVE_ITEM = "move";
        public const string HIDE_ITEM = "hide";
        public const string UNHIDE_ITEM = "unhide";
        public const string FORGET_ITEM = "forgetItem";
        public const string NICKNAME_ITEM = "nicknameItem";
        public const string CHANGE_TCP_SETTINGS = "changeTcpSettings";
        public const string RESTARTING = "restarting";
        public const string EXPORT_FILE = "exportFile";
    }
}
