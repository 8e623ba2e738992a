using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>Header of a tagged property block.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct BlockHeader_t
    {
        public uint tag;
        public uint length;
    }

    /// <summary>Measurement properties without the file information header.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct BareMeasPropFile_t
    {
        public PropertyHeaderBlock_t PropHeader;
        public MeasControls_t MeasControls;
    }

    /// <summary>Calibration data of one microphone: the levels, scales and times before and after a run.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct CalData2_t
    {
        public int Valid;
        public int PreCalLevel;
        public float PreCalScale;
        public uint PreCalTimestamp;
        public int PostCalLevel;
        public float PostCalScale;
        public uint PostCalTimestamp;

        /// <summary>No calibration yet: not valid, with a neutral scale.</summary>
        public void Init()
        {
            this = default;
            PreCalScale = PostCalScale = 1f;
        }
    }

    /// <summary>Older single calibration record.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct CalHistory_t
    {
        public uint CalDate;
        public int CalLevel;
        public float CalScale;
        public float CalOffset;
    }

    /// <summary>Calibration history: the calibration data per microphone.</summary>
    [Serializable]
    public struct CalHistory2_t
    {
        public int Count;
        public CalData2_t[] Entries;
    }

    /// <summary>One calibration check read by the meter.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct CalCheck_t
    {
        public uint Timestamp;
        public int CalibrationValid;
        public int CalibrationChannel;
        public float CalibrationLevel;
        public float CalibrationSensitivity;
        public float Frequency;
    }

    /// <summary>History of calibration checks: the first NumReads entries of Data are valid.</summary>
    [Serializable]
    public struct CalCheckHistory_t
    {
        public int NumReads;
        public CalCheck_t[] Data;
    }

    /// <summary>Octave spectra of a record: one spectrum per position.</summary>
    [Serializable]
    public struct SpectraInfo_t
    {
        public int NumBands;
        public float[][] Spectra;
    }

    /// <summary>Run mode of a session log entry.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SessionMode_t
    {
        public sbyte RoomType;
        public sbyte RunType;
    }

    /// <summary>One entry of a meter's session log.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SessionLog_t
    {
        public SessionMode_t Mode;
        public short Store;
        public int VoiceDataIndex;
        public int AudioDataIndex;
    }

    /// <summary>Header of an RTA record.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct RtaRecord_t
    {
        public int bandwidth;
        public int numBands;
        public uint startTime;
        public float duration;
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>The store a session log entry points at: its time history record index,
    /// and the meter's running store counters.</summary>
    public struct Store
    {
        public static int StoreCount;
        public static int StoreTypeIndex;
        public static int StoreAcIndex;

        public int RecordIndex;

        public static explicit operator Store(short recordIndex) => new Store { RecordIndex = recordIndex };
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>System settings of a meter, stored with a record.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SystemSettings_t
    {
        public set_Enum PowerSource;
        public set_Int TimeZone;
        public set_Enum BaudRate;
    }

    /// <summary>Counters the meter keeps about itself, stored with a record.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SystemMetrics_t
    {
        public uint PowerOnCount;
        public uint RunTimeSeconds;
        public uint StoreCount;
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>A point in time as the meter stores it: seconds since 1970 (UTC).</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct TimeValue_t
    {
        public long time;

        public long GetTime() => time;

        public void SetTime(long value) => time = value;
    }

    /// <summary>A time of day, or a duration, in seconds.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct TimeOfDay_t
    {
        public uint total_seconds;
    }
}
