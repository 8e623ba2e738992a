namespace LDStrings.GlobalResources
{
    /// <summary>File dialog filter strings for meter update files.</summary>
    public static class SettingsGR
    {
        public static string AllFilesFilterDescription => "All Files (*.*)";
        public static string Ld831FirmwareFilterDescription => "831 Firmware Files (*.fw)";
        public static string Fw831Filter => "*.fw";
        public static string Ld831SettingsFilterDescription => "831 Settings Files (*.set)";
        public static string Set831Filter => "*.set";
    }
}
