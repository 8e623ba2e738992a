namespace BrireTo.SDK.LorvaDex.Services
{
    /// <summary>
    /// response codes
    /// </summary>
    public enum ServiceResponse
    {
        /// <summary>
        /// Service response value Undefined
        /// </summary>
        Undefined = -1,

        /// <summary>
        /// Service Response Succes
        /// </summary>
        Success = 0,

        /// <summary>
        /// Service Response Success With Truncation
        /// </summary>
        SuccessWithTruncation = 1,

        /// <summary>
        /// Service Response Success With Parse Error
        /// </summary>
        SuccessWithParseError = 2,

        /// <summary>
        /// Service Response Multi Record
        /// </summary>
        MultiRecord = 3,

        /// <summary>
        /// Service Response Status Update Fail
        /// </summary>
        StatusUpdateFail = 4,

        /// <summary>
        /// Service Response Connection Fail
        /// </summary>
        ConnectionFail = 5,

        /// <summary>
        /// Service Response Bad File Name
        /// </summary>
        BadFileName = 6,

        /// <summary>
        /// Service Response Bad File Format
        /// </summary>
        BadFileFormat = 7,

        /// <summary>
        /// Service Response File Open Fail
        /// </summary>
        FileOpenFail = 8,

        /// <summary>
        /// Service Response Communication Error
        /// </summary>
        CommunicationError = 9,

        /// <summary>
        /// Service Response Configuration Update Fail
        /// </summary>
        ConfigUpdateFail = 10,

        /// <summary>
        /// Service Response Upload Firmware File Fail
        /// </summary>
        UploadFirmwareFileFail = 11,

        /// <summary>
        /// Service Response Upgrade Firmware Fail
        /// </summary>
        UpgradeFirmwareFail = 12,

        /// <summary>
        /// Service Response Upgrade SBC Deamon Fail
        /// </summary>
        UpgradeSBCDaemonFail = 13,

        /// <summary>
        /// Service Response Delete Firmware File Fail
        /// </summary>
        DeleteFirmwareFileFail = 14,

        /// <summary>
        /// Service Response Reboot Slm Fail
        /// </summary>
        RebootSlmFail = 15,

        /// <summary>
        /// Service Response Download Fail
        /// </summary>
        DownloadFail = 16,

        /// <summary>
        /// Service Response Translation Fail
        /// </summary>
        TranslationFail = 17,

        /// <summary>
        /// Service Response Translation Suspicious
        /// </summary>
        TranslationSuspicious = 18,

        /// <summary>
        /// Service Response Delete Download File Failed
        /// </summary>
        DeleteDownloadFileFailed = 19,

        /// <summary>
        /// Service Response Command Failed
        /// </summary>
        CommandFailed = 20,

        /// <summary>
        /// Service Response Out Of Memory Error
        /// </summary>
        OutOfMemoryError = 21,

        /// <summary>
        /// Service Response Obsolete Firmware
        /// </summary>
        ObsoleteFirmware = 22,

        /// <summary>
        /// Service Response Success No Files To Download
        /// </summary>
        SuccessNoFilesToDownload = 23,
    }
}
