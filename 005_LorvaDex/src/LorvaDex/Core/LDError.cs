/*
 * Gives one int code to each IO and network failure, in separate numeric bands: 0 for success, -1
 * to -99 for libusb results, -101 to -104 for HID, -201 to -256 for TCP and download, -301 to -305
 * for updates, positive 401 to 408 for HTTP JSON replies, and a large-negative IoError run. Two
 * names share 0, so compare values rather than names.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// LAACore IO/Network related error codes
    /// </summary>
    public enum LDError
    {
        /// <summary>
        /// Start of LibUsb result codes
        /// </summary>
        Success = 0,
        /// <summary>
        /// These match libusb's own negative result codes, so a libusb return maps by cast; -13 to
        /// -98 are unnamed, and casting one gives an enum whose ToString is just the number.
        /// </summary>
        LibusbErrorIO = -1,
        LibusbErrorInvalidParam = -2,
        LibusbErrorAccess = -3,
        LibusbErrorNoDevice = -4,
        LibusbErrorNotFound = -5,
        LibusbErrorBusy = -6,
        LibusbErrorTimeout = -7,
        LibusbErrorOverflow = -8,
        LibusbErrorPipe = -9,
        LibusbErrorInterrupted = -10,
        LibusbErrorNoMem = -11,
        LibusbErrorNotSupported = -12,
        LibusbErrorOther = -99,

        /// <summary>
        /// Hid error codes, add under remaining space of LibUsb enumeration
        /// </summary>
        SbcusbError831NotFound = -101,
        /// <summary>
        /// HID codes start at -101, below libusb's lowest code -99, so the two bands never collide.
        /// </summary>
        SbcusbErrorNoMemory = -102,
        SbcusbErrorReadWrongSize = -103,
        SbcusbErrorExceptionThrown = -104,

        /// <summary>
        /// Start of LAA Instrument Detection
        /// </summary>
        SBCTCPErrorUnknownCommand = -201,
        /// <summary>
        /// TCP codes step by one from -201; SBCTCPAckWrongSize at -236 lacks the Error infix but
        /// sits in the same band.
        /// </summary>
        SBCTCPErrorStartingClientSocket = -202,
        SBCTCPErrorReadingClientSocket = -203,
        SBCTCPErrorStartingListeningSocket = -204,
        SBCTCPErrorCommandToSmall = -205,
        SBCTCPErrorBadWriteResponseCode = -206,
        SBCTCPErrorBadWriteBufferLength = -207,
        SBCTCPErrorBadWriteBuffer = -208,
        SBCTCPErrorBadParameters = -209,
        SBCTCPErrorCommandWriteSizeMismatch = -210,
        SBCTCPErrorCommandReadSizeToBig = -211,
        SBCTCPErrorCommandWrongSize = -212,
        SBCTCPErrorCommandNoMemory = -213,
        SBCTCPErrorCommandBufferTooSmall = -214,
        SBCTCPErrorCommandThreadCreateFailed = -215,
        SBCTCPErrorBadConfirm = -216,
        SBCTCPErrorTransferAborted = -217,
        SBCTCPErrorSocketLost = -218,
        SBCTCPErrorInvalidBufferSize = -219,
        SBCTCPErrorNoAccess = -220,
        SBCTCPErrorStickyBitSet = -221,
        SBCTCPErrorNameTooLong = -222,
        SBCTCPErrorNoEntity = -223,
        SBCTCPErrorNoDirectory = -224,
        SBCTCPErrorReadOnly = -225,
        SBCTCPErrorFailedToSetSendingTimeOut = -226,
        SBCTCPErrorFailedToSetSendBuffer = -227,
        SBCTCPErrorFailedToSetLingerOption = -228,
        SBCTCPErrorFailedToSetReceivingTimeOut = -229,
        SBCTCPErrorFault = -230,
        SBCTCPErrorException = -231,
        SBCTCPErrorMemoryRecoveryActive = -232,
        SBCTCPErrorNumCommandsLessThanOne = -233,
        SBCTCPErrorClientSocketGracefullyShutDown = -234,
        SBCTCPErrorWrongChannel = -235,
        SBCTCPAckWrongSize = -236,
        SBCTCPErrorReadBufferTimeout = -237,
        SBCTCPErrorAudioPacketRequestedTheOldWay = -238,
        SBCTCPErrorUdpServerNotCreated = -239,
        SBCTCPErrorUnknownVariableType = -240,
        SBCTCPErrorBadVersionSize = -241,
        SBCTCPErrorLowBattery = -242,
        SBCTCPErrorSBCDaemonBadCRC = -243,
        SBCTCPErrorCopyFailed = -244,
        SBCTCPErrorChModFailed = -245,
        SBCTCPErrorRemoveFailed = -246,
        SBCTCPErrorExpectingNonNullPointer = -247,
        SBCTCPErrorExpectingNullPointer = -248,
        SBCTCPErrorResponseTooSmall = -249,
        SBCTCPErrorFileNameTryExceeded = -250,
        SBCTCPErrorBootModeFailure = -251,
        SBCTCPErrorUnknownError = -252,
        SBCTCPErrorBadPassword = -253,
        /// <summary>
        /// Download failures continue the TCP band at -254 to -256 rather than opening their own,
        /// so a -201 to -256 range test covers them too.
        /// </summary>
        DWNLDErrorDownloadPrepFailed = -254,
        DWNLDErrorDownloadTimedOut = -255,
        DWNLDErrorFailedToDeleteFile = -256,

        /// <summary>
        /// Start of SltmBoot Instrument Update Errors
        /// </summary>
        SBCTCPUpdateErrorFailedToReboot = -301,
        /// <summary>
        /// Update failures take -301 to -305, below every TCP and download code.
        /// </summary>
        SBCTCPUpdateErrorFailedToVerifyRomFile = -302,
        SBCTCPUpdateErrorFailedToWriteImageToRam = -303,
        SBCTCPUpdateErrorFailedToWriteImageToFlash = -304,
        SBCTCPUpdateErrorFailedToEnableWriteModeInFlash = -305,

        /// <summary>
        /// HTTP Json errors
        /// </summary>
        HttpLdNoResponse = 401,
        /// <summary>
        /// HTTP codes are positive, 401 to 408, so a check such as code &lt; 0 treats them as
        /// success; comparing with Success catches them.
        /// </summary>
        HttpLdUnknownErrorCode = 402,
        HttpLdNoErrorCode = 403,
        HttpLdIncompleteResponse = 404,
        HttpLdInvalidJson = 405,
        HttpLdKeyNotFound = 406,
        HttpLdExpectedJsonNotFound = 407,
        HttpLdStreamClosed = 408,

        /// <summary>
        /// Start of SpartanIO error codes
        /// </summary>
        IoErrorSuccess = 0,
        /// <summary>
        /// IoErrorSuccess and Success are both 0, so ToString on 0 may give either name and a
        /// switch cannot list both as cases; IoErrorModified at 1 is positive.
        /// </summary>
        IoErrorModified = 1,
        IoErrorUnknown = -2147266559, // 0x80020001
        IoErrorNotImplemented = -2147266558, // 0x80020002
        IoErrorDeviceNotFound = -2147266557, // 0x80020003
        IoErrorInvalidDeviceId = -2147266556, // 0x80020004
        IoErrorIoError = -2147266555, // 0x80020005
        IoErrorIllegalWriteWrite = -2147266554, // 0x80020006
        IoErrorOutOfMemory = -2147266553, // 0x80020007
        IoErrorEmptyBuffer = -2147266552, // 0x80020008
        IoErrorConnectionInUse = -2147266551, // 0x80020009
        IoErrorFileAlreadyOpen = -2147266550, // 0x8002000a
        IoErrorInstrumentInUse = -2147266549, // 0x8002000b
        IoErrorFailedOpenFile = -2147266548, // 0x8002000c
        /// <summary>
        /// The value -2147266547, between IoErrorFailedOpenFile and this code, has no name, so
        /// Enum.IsDefined returns false for it.
        /// </summary>
        IoErrorFailedDownload = -2147266546, // 0x8002000e
        IoErrorSetFileIndex = -2147266545, // 0x8002000f
        IoErrorGetFileInfo = -2147266544, // 0x80020010
        IoErrorCreateThread = -2147266543, // 0x80020011
        IoErrorInvalidArgument = -2147266542, // 0x80020012
        /// <summary>
        /// -2147266541 and -2147266540 are likewise unnamed gaps.
        /// </summary>
        IoErrorInvalidAck = -2147266539, // 0x80020015
        IoErrorInvalidDir = -2147266538, // 0x80020016
        IoErrorFailedWrite = -2147266537, // 0x80020017
        IoErrorFailedRead = -2147266536, // 0x80020018
        IoErrorCancelByUser = -2147266535, // 0x80020019
        IoErrorMeterInBootMode = -2147266534, // 0x8002001a
        IoErrorAccessDenied = -2147266533, // 0x8002001b
        IoErrorDeviceBusy = -2147266532, // 0x8002001c
        IoErrorCommunicationInterrupted = -2147266531, // 0x8002001d
        IoErrorNotSupported = -2147266530, // 0x8002001e
        IoErrorCommunicationOverflow = -2147266529, // 0x8002001f
        IoErrorUsbPipeError = -2147266528, // 0x80020020
        IoErrorTimeout = -2147266527, // 0x80020021
        IoErrorNotConnected = -2147266526, // 0x80020022
        IoErrorConnectionTimeout = -2147266525, // 0x80020023
        IoErrorNotCached = -2147266524, // 0x80020024
        IoErrorDeprecated = -2147266523, // 0x80020025
        IoErrorBadState = -2147266522, // 0x80020026
        IoErrorBufferIsTooSmall = -2147266521, // 0x80020027
        IoErrorCommunicationChannelBusy = -2147266520, // 0x80020028
        IoErrorDownloadInterrupted = -2147266519, // 0x80020029
        /// <summary>
        /// Six values, -2147266518 to -2147266513, are skipped before this code.
        /// </summary>
        IoErrorTagsDoNotMatch = -2147266512, // 0x80020030
        IoErrorSetLanguage = -2147266511, // 0x80020031
        IoErrorGetDeviceIo = -2147266510, // 0x80020032
        IoErrorDuplicateFileName = -2147266509, // 0x80020033
        IoErrorFileOperationFailed = -2147266508, // 0x80020034
        IoErrorFileLocked = -2147266507, // 0x80020035
        IoErrorSettingsMismatch = -2147266506, // 0x80020036
        IoErrorIgnoredLastResponse = -2147266505, // 0x80020037
        IoErrorOptionsMismatch = -2147266504, // 0x80020038
    }
}
