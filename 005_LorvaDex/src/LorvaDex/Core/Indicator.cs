/*
 * Mostly single status bits, but the file-operation, Wi-Fi and setting-change members are
 * multi-bit fields whose codes share bits, so read them by masking and comparing, not HasFlag.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Bitwise flags sent from Spartan instrument to indicate current state.
    /// </summary>
    [Flags]
    public enum Indicator : uint
    {
        None = 0x00000000U,
        UsbPresent = 0x00000001U,
        UsbActivePrimary = 0x00000002U,
        BatteryPowered = 0x00000004U,
        UsbPowered = 0x00000008U,
        ExternalyPowered = 0x00000010U,
        /// <summary>
        /// Bits 5 and 6 form a 2-bit code: 0x20 Delete, 0x40 FromInternal, 0x60 ToInternal;
        /// HasFlag(FileOperationDelete) is true for ToInternal too.
        /// </summary>
        FileOperationLSB = 0x00000020U,
        FileOperationMSB = 0x00000040U,
        FileOperationDelete = FileOperationLSB,
        FileOperationFromInternal = FileOperationMSB,
        FileOperationToInternal = FileOperationLSB + FileOperationMSB,
        PowerSave = 0x00000080U,
        DisplayBacklightOff = 0x00000100U,
        Charging = 0x00000200U,
        RecoveryImage = 0x00000400U,
        /// <summary>
        /// Bits 11 to 13 form one code read through WiFiAllBits (0x3800): 0x1800 is Station2,
        /// 0x2800 AccessPoint, 0x3000 Disconnected.
        /// </summary>
        WiFiStation0 = 0x00000800U,
        WiFiStation1 = 0x00001000U,
        WiFiStation2 = WiFiStation0 + WiFiStation1,
        WiFiStation3 = 0x00002000U,
        WiFiAccessPoint = WiFiStation0 + WiFiStation3,
        WiFiDisconnected = WiFiStation1 + WiFiStation3,
        WiFiAllBits = WiFiStation0 + WiFiStation1 + WiFiStation3,
        NtpTimeSync = 0x00004000U,
        GpsTimeSync = 0x00008000U,
        PrinterPresent = 0x00010000U,
        StreamingAudio = 0x00020000U,
        FileSystemCheck = 0x00040000U,
        FileSystemFormat = 0x00080000U,
        FileSystemFormatRestor = 0x00100000U,
        FileOpenIpcLocal = 0x00200000U,
        FileOpenIpcRemote = 0x00400000U,
        FileOpenUsbRemote = 0x00800000U,
        SftpFilePushBusy = 0x01000000U,
        /// <summary>
        /// These hold bit positions, not masks: SettingChange0 is 1&lt;&lt;25 = 0x02000000, so
        /// (value &amp; SettingChangeMask) &gt;&gt; 25 gives 0 to 3.
        /// </summary>
        SettingChangeBit0 = 25,
        SettingChangeBit1 = 26,
        SettingChange0 = 1 << (int)SettingChangeBit0,
        SettingChange1 = 1 << (int)SettingChangeBit1,
        SettingChangeBits = SettingChange0 + SettingChange1,
        SettingChangeMask = SettingChangeBits,
        SettingChangeBitShiftLSB = SettingChangeBit0,
        DevBusy = 0x08000000U,
        SlmBusy = DevBusy,
        UsingTEDS = 0x10000000U,
        SslRequired = 0x20000000U,
        AuthRequired = 0x40000000U,
        GuestNoPassword = 0x80000000U,

        // The HVM200 gives its battery state in the two bits an SLM gives setting changes in.
        LOW_BATTERY = SettingChange0,
        CRITICAL_BATTERY = SettingChange1
    }
}
