namespace BrireTo.SDK.LorvaDex.Localization
{
    /// <summary>
    /// The texts the app's pages show.
    /// </summary>
    public static class Language
    {
        public static string NoMeterSelected => "No meter selected";

        public static string AddDevicesMessage => "No meters yet. Tap + to add a meter.";

        public static string SortMeters => "Sort Meters";

        public static string EndSortMeters => "Done Sorting";

        public static string SelectedMeter => "Selected Meter";

        public static string EditFullMetersList => "Edit Meters List";

        /// <summary>The text of an install progress that has not begun.</summary>
        public static string equalSlice => "0%";

        public static string PleaseRemoveTheHvm200Meter => "Please remove the HVM200 meter first.";

        public static string PleaseRemoveTheHiddenMeter => "Please remove the hidden meter first.";

        public static string BluetoothIsDisabled => "Bluetooth is disabled";

        public static string BluetoothIsDisabledMessage => "Turn Bluetooth on to connect to your meters.";
    }
}
