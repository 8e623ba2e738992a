namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>Why a run action happened (session log run records).</summary>
    public enum ActionCause
    {
        None = 0,
        Run,
        Stop,
        Pause,
        Resume,
        Store,
        Reset,
        Timer,
        Debug,
        Disabled,
    }

    /// <summary>HVM axis output coupling.</summary>
    public enum AcDcOut
    {
        AC = 0,
        DC,
    }

    /// <summary>HVM axis input gain.</summary>
    public enum AxisGain
    {
        Gain0dB = 0,
        Gain20dB,
        Gain40dB,
        Gain60dB,
    }

    /// <summary>HVM accelerometer type.</summary>
    public enum SensorType
    {
        ICP = 0,
        Charge,
        Direct,
    }

    /// <summary>HVM reference level for dB values.</summary>
    public enum ReferenceLevel
    {
        Ref1e6g = 0,
        Ref1e5ms2,
        Ref1e6ms2,
    }

    /// <summary>Whether data is stored automatically at the end of a run.</summary>
    public enum AutoStoreMode
    {
        Off = 0,
        On,
        Prompt,
    }

    /// <summary>Whether peak values are stored.</summary>
    public enum StorePeakEn
    {
        Disabled = 0,
        Enabled,
    }

    /// <summary>RMS frequency weighting.</summary>
    public enum RmsWeightId
    {
        A = 0,
        C,
        Z,
    }

    /// <summary>Random incidence correction.</summary>
    public enum RandomCorrection
    {
        Off = 0,
        On,
    }

    /// <summary>Kind of annotation attached to a record.</summary>
    public enum AnnotationTypes
    {
        None = 0,
        MeterNote,
        UserNote,
        VoiceNote,
    }

    /// <summary>Sound record audio format.</summary>
    public enum AudioFormat
    {
        Pcm = 0,
        Adpcm,
        Compressed,
    }

    /// <summary>How a calibration was made.</summary>
    public enum CalibrationType
    {
        Calibrator = 0,
        Manual,
        Electrostatic,
        Check,
    }

    /// <summary>Result of a calibration check.</summary>
    public enum CalCheckResult
    {
        None = 0,
        Pass,
        Fail,
    }

    /// <summary>Acoustics room type.</summary>
    public enum RoomType
    {
        Source = 0x00,
        Receive = 0x01,
    }

    /// <summary>Kind of property set.</summary>
    public enum PropSetType
    {
        Measurement = 0,
        User,
        System,
    }

    /// <summary>How a meter is reached.</summary>
    public enum ConnectionType
    {
        None = 0,
        Usb,
        Tcp,
        BLE,
        LOCAL,
        Serial,
        Modem,
    }
}
