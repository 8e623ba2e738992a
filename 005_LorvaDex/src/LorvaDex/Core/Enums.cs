/*
 * Defines named constants for data-file blocks, security modes, file transfers, firmware updates,
 * meter run states, notifications, permissions and status requests. Enums marked [Flags] are bit
 * masks meant to be combined with | and tested with &, and several of them carry a precomputed
 * union such as All, Both or FullStatus. The other enums are plain codes numbered implicitly from
 * their first member, so inserting or reordering a member renumbers every member after it. Some
 * members share a value, so turning such a value back into a name can give either alias.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    using System;
    using Legacy;

    public enum MetaToken
    {
        Manifest = 0x4D465354,			// "MFST"
    };

    /// <summary>
    /// Each block kind owns one bit, so any subset of blocks fits in one int. All is 0x3F =
    /// 1+2+4+8+16+32, the union of exactly these six bits, and does not grow on its own if a
    /// seventh block is added.
    /// </summary>
    [Flags]
    public enum SpartanFileBlock
    {
        Overall     = (1 << 0),
        SessionLog  = (1 << 1),
        Note        = (1 << 2),
        TimeHistory = (1 << 3),
        SoundRecords= (1 << 4),
        MeasHist    = (1 << 5),

        All         = 0x3F,
    };

    /// <summary>
    /// Off and None share the value 0, so a comparison cannot tell them apart. SslRequired,
    /// OpenGuest and AuthRequired take 1, 2 and 3.
    /// </summary>
    public enum Security
    {
        Off = 0,
        SslRequired,
        OpenGuest,
        AuthRequired,
        None = Off
    };

    public enum SecurityParameter : byte
    {
        InstallCert = 0,
        InstallPem = 1
    }

    /// <summary>
    /// Implicit numbering gives LDBin 0 through Invalid 6. The other makers' formats continue from
    /// 7 (_ACE____) to 17 (_XA_____), so every one of them is numerically above Invalid.
    /// </summary>
    public enum TranslateType
    {
        LDBin = 0,
        Slmdl,
        Hvm100,
        Hvm200,
        Spartan,
        HVM200Raw,
        Invalid,
        // other makers' formats
        _ACE____,
        _BOR____,
        _DP_____,
        _DAQ____,
        _RSA____,
        _SNP____,
        _TA_____,
        _TST____,
        _UNCRTNTY_,
        _XA_____
    }

    /// <summary>
    /// General is 0 and sets no bit, so x &amp; General is always 0. It can only mean that none of
    /// the five other flags is set.
    /// </summary>
    [Flags]
    public enum OptionChangeType
    {
        General = 0,
        ConfigFolder = (1 << 0),
        DataFolder = (1 << 1),
        MultiThreadedReorganizing = (1 << 2),
        MultiThreadedReorganizingAfter = (1 << 3),
        MajorReorganizing = (1 << 4)
    }

    /// <summary>
    /// Both is 3, the OR of Measurement (1) and System (2). RefreshSettingsFlags below uses the
    /// same bits without a combined member.
    /// </summary>
    [Flags]
    public enum RefreshPropertySet
    {
        None = 0x0,
        Measurement = 1 << 0,
        System = 1 << 1,

        Both = (1 << 0) + (1 << 1)
    }

    [Flags]
    public enum RefreshSettingsFlags
    {
        None = 0x0,
        Measurement = 1 << 0,
        System = 1 << 1
    }

    /// <summary>
    /// Numbering starts at 1 and runs to CaBundle at 12, so a zero-initialised field of this type
    /// matches no named kind.
    /// </summary>
    public enum VerbatimTransferFileType
    {
        MeasurementProperties = 1,
        EventTriggers,
        DataInternal,
        DataUsb,
        Firmware,
        SslCertificate,
        SslPrivateKey,
        SslPemFile,
        EmailCertificate,
        SanitizedDatabase,
        ResourceFile,
        CaBundle
    } //  VerbatimTransferFileType;

    /// <summary>
    /// Count is 4, the number of members before it. Settings, TimeDate and OldVersion0NewVersion1
    /// follow as 5, 6 and 7, so they fall outside any range bounded by Count.
    /// </summary>
    public enum UpdateType
    {
        Firmware = 0,
        Options,
        IntEt,
        RebootOnly,
        Count,
        Settings,
        TimeDate,
        OldVersion0NewVersion1
    }

    /// <summary>
    /// Three groups share one value space. Meter images run from Unknown (0) to IntEtFirmware (14),
    /// and Count is 15. In the file kinds, unknownFile aliases 0 and appFile = Count + 1 = 16, so
    /// bootFile to tmpFile take 17 to 20. Update, Options and DfuOptions then take 21, 22 and 23.
    /// Adding a model before Count shifts every later value.
    /// </summary>
    public enum UpdateFileType // should be uint32_t for C implementation
    {
        Unknown = 0,
        M831CFirmware,
        M831COptions,
        M831Firmware,	//	this is SLM/X
        M831Options,
        Mx21Firmware,	// this is XLS/XLT
        Mx21Options,
        M730Firmware,	// this is sLxT
        M730Options,
        LxTFirmware,
        LxTOptions,
        Hvm200Firmware,
        Hvm200Options,
        Hvm100Firmware,
        IntEtFirmware,
        Count,
        // kinds of update file, by what they hold
        unknownFile = Unknown,
        appFile = Count + 1,
        bootFile,
        settFile,
        vmsFile,
        tmpFile,
        // kinds of update a meter is sent
        Update,
        Options,
        DfuOptions
    }

    public enum UpdateProgressStage
    {
        Undefined = 0,
        ShowDialog,
        PreBoot,
        AwaitingPreBoot,
        PreBootComplete,
        ExpandZip,
        ExpectDfu,
        Upload,
        UploadComplete,
        Unbundle,
        UnbundleComplete,
        Reboot,
        AwaitingConnect,
        Completed
    }

    /// <summary>
    /// The values are explicit. InvalidDowngrade (3) and UpgradeWithWarning (4) sit numerically
    /// above Upgrade (2), so numeric order does not follow version order.
    /// </summary>
    public enum UpdateDirection
    {
        Downgrade         		= 0,	// if Incoming <  Installed then Downgrade or InvalidDowngrade
        SameVersion       		= 1,	// if Incoming == Installed then SameVersion
        Upgrade           		= 2,	// if Incoming >  Installed then Upgrade or UpgradeWithWarning
        InvalidDowngrade  		= 3,	// Installed is "greater than"=newer + Model mismatch or Incoming is invalid
        UpgradeWithWarning 		= 4		// Installed is "less than"=older + Model mismatch
    }

    public enum UpdateProgressView
    {
        None = 0,
        Prepare,
        Update,
        Wait,
        Complete
    }

    public enum TabType
    {
        Unknown = 0,
        Setup,
        CalHistory,
        AudCal,
        Meter,
        Import,
        Fft,
        Xlsx,
        Collection,
        Project,
        Help
    }

    public enum XlxsOutputStyle
    {
        Legacy = 0,
    }

    public enum UpgradeType
    {
        Firmware = 0,
        Options = 1
    }

    /// <summary>
    /// Valid is 0, the state with no bit set. The ten other members each own one bit, from Option
    /// (1) to Merged (1 &lt;&lt; 9 = 512), so a seal is Valid only when none of them is set.
    /// </summary>
    [Flags]
    public enum PTBSeal : uint
    {
        Valid = 0,
        Option = 1 << 0,
        Firmware = 1 << 1,
        Mode = 1 << 2,
        Preamp = 1 << 3,
        Mic = 1 << 4,
        NF30 = 1 << 5,
        Calibration = 1 << 6,
        Sensitivity = 1 << 7,
        MicCorrection = 1 << 8,

        Merged = 1 << 9
    }

    public enum SlmDirectory
    {
        Data = 0,
        Setup
    }

    [Flags]
    public enum NotificationFlag
    {
        None = 0
    }

    /// <summary>
    /// Codes are implicit, so they depend on declaration order. PromptStore comes out as 23 and the
    /// three SFTP codes as 25 to 27. Inserting a member shifts every later code.
    /// </summary>
    public enum NotificationID
    {
        // events
        None = 0,
        PreampConnected,
        PreampDisconnected,

        // Improper / Proper Shutdown
        ImproperShutdownSaveFile, // 3

        // Format/Check Success
        FileOperationComplete,
        CheckFilesystemSuccess,
        CheckFilesystemError,
        FormatSuccess,
        FormatError,
        FormatResetFilesystemError,
        FormatResetFilesystemSuccess,
        FileOperationFailures, // 11

        // Power Conditions
        BatteryLowWarning1,
        BatteryLowWarning2,
        BatteryLowWarning3,
        BatteryLowWarning4,
        BatteryLowShutdown,
        ExtPowerLowWarning1,
        ExtPowerLowShutdown,

        // USB
        UsbActiveFilePresent, // 19 
        UsbActiveFileNotValid,
        UsbHostOlLp,
        UsbHostOlHp, // 22 

        // PromptStore (23 DB_AUTOSTORE_START; 24 DB_AUTOSTORE_ABORT)
        PromptStore,  

        // Stopped during playback due to HWTimeout
        PlaybackStopped,

        // SFTP
        SftpPushSucceded,  
        SftpPushFailed,
        SftpPushQueueFull,

        // Sequence mask
        SequenceMask = 0x00FFFFFF,  
    }

    /// <summary>
    /// None is -1, below Error at 0, so it collides with no other state. The rest run from 0 to 19,
    /// with Invalid last.
    /// </summary>
    public enum RunState
    {
        None = -1, // code extension
        Error = 0,
        Initializing,
        Stopped,
        StopReset,
        StopStored,
        Waiting,
        Running,
        Paused,
        Sleeping,
        Calibrating,
        Recording,
        RecordDone,
        Playing,
        CheckingCal,
        USBRC0,
        WaitFileRecovery,
        Maintenance,
        RestorePrev,
        Suspended,
        Invalid
    }

    /// <summary>
    /// Guest, User, Admin and Super own one bit each (1, 2, 4, 8), so a set of roles is their OR;
    /// for example User | Admin = 6. Reset is int.MinValue, bit 31 alone. It overlaps no role bit
    /// and makes any value holding it negative.
    /// </summary>
    [Flags]
    public enum UserPermissions
    {
        None = 0,
        Guest = 1,
        User = 2,
        Admin = 4,
        Super = 8,

        Reset = int.MinValue, // '\x80\0\0\0'
    };

    public enum MultiSelectEvent
    {
        None = 0,
        AccountTransfer,
        NewUser,
        SettingsTransfer,
        FirmwareUpdate,
        Start,
        Selected,
        Deselected,
        Update,
        Exit,
    };

    public enum MeterVisibleState
    {
        Unconnected = 0,
        Connected,
        Selected
    };

    public enum StatusItem
    {
        None = 0,
        Model,
        SerialNumber,
        FirmwareVersion,
        SbcVersion,
        BattPower,
        UsbPower,
        ExtPower,
        FreeMemory,
        TotalMemory,
        DataRecords,
        MeterTime,
        ComputerTime,
        PreampModel,
        PreampSerial,
        PreampFirmware,
        PreampDewpoint,
        PreampHumidity,
        PreampTemperature,
        PreampHeater,
        PreampMetrics,
        PreampCommError
    }

    /// <summary>
    /// Fast and LegacyMin are both 0, and Slow and LegacyPage are both 1. Full, Conn, DevicePanel
    /// and All follow as 2 to 5. This is a plain code, not a mask; StatusInfoFlag holds the bit
    /// form.
    /// </summary>
    public enum StatusInfo
    {
        Fast = 0,
        LegacyMin = 0,
        Slow = 1,
        LegacyPage = 1,
        Full,
        Conn,
        DevicePanel,
        All
    }

    /// <summary>
    /// FullStatus is 3, the union of LegacyMin (1) and LegacyPage (2). AllStatus, 0x7FFFFFFF, sets
    /// bits 0 to 30, which covers every defined flag and leaves bit 31 of the uint clear.
    /// </summary>
    [Flags]
    public enum StatusInfoFlag : uint
    {
        LegacyMin = 1 << 0,
        LegacyPage = 1 << 1,
        FullStatus = (1 << 0) + (1 << 1),
        Conn = 1 << 2,
        DevicePanel = 1 << 3,

        AllStatus = 0x7FFFFFFF
    }

    /// <summary>
    /// Twelve single-bit flags run from OVERLOAD (1) to PARTIAL (1 &lt;&lt; 11 = 2048), so any
    /// combination fits in the low 12 bits.
    /// </summary>
    [Flags]
    public enum TimeHistoryFlags
    {
        OVERLOAD = 1 << 0,
        MOTION = 1 << 1,
        BUMP = 1 << 2,
        PAUSED = 1 << 3,
        START = 1 << 4,
        STOP = 1 << 5,
        SREC = 1 << 6,
        A1_ACT_TRIG = 1 << 7,
        A1_LIM_TRIG = 1 << 8,
        A2_ACT_TRIG = 1 << 9,
        A2_LIM_TRIG = 1 << 10,
        PARTIAL = 1 << 11
    }

    public enum VisibleState : byte
    {
        Visible = 0,
        Hidden,
        Collapsed
    }
}
