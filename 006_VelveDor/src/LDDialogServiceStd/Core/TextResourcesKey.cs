namespace BrireTo.SDK.LDDialogServiceStd.Core
{
    /// <summary>Keys of dialog texts: a resource name, or the English text itself where the strings have none.</summary>
    public static class TextResourcesKey
    {
        public const string BackupDataFoundDialogMessage = "{0} saved panel files were found in the project folder.";
        public const string BackupDataFoundDialogMessage2 = "{0} folders were found in it. Delete them?";
        public const string DestroyMeterMsg = "Forget {0}?";
        public const string EditDeviceMsg = "{1}. Edit this connection?";
        public const string InvalidProjectName = "'{0}' is not a valid project name.";
        public const string Meters = "Meters";
        public const string New = "New";
        public const string PushSettings = "Push settings";
        public const string RefreshMsg = "{0} did not answer the refresh.";
        public const string SaveProject = "Save project";
        public const string UnableToConnect = "GIDS_UNABLE_TO_CONNECT";
        public const string UnhideMeters = "GIDS_unhide";
        public const string UnknownSSLMsg = "{0} uses a certificate that is not verified. Connect anyway?";
        public const string VerifyDuplicateDevice = "{Name} at {Host} was found again at {Connection}. Ignore the new connection or replace the old one?";
    }

    /// <summary>Keys of dialog captions and button texts.</summary>
    public static class LanguageExtension
    {
        public const string BtnConn = "Connection";
        public const string BtnHost = "Host";
        public const string BtnName = "Name";
        public const string BtnNo = "No";
        public const string BtnYes = "Yes";
        public const string DlgAllowBox = "Allow";
        public const string DlgConnectOK = "Connect";
        public const string DlgForgetOne = "Forget";
        public const string DlgForgetOneDB = "Forget and delete data";
        public const string DlgIgnoreOK = "Ignore";
        public const string DlgReplace = "Replace";
        public const string HandleDuplicate = "Duplicate meter";
    }
}
