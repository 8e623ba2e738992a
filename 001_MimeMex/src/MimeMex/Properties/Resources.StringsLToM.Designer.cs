namespace BrireTo.SDK.MimeMex.Properties {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to IP address.
        /// </summary>
        public static string GIDS_ldbinFileLegendIpAddress {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP address of the meter when the file was recorded..
        /// </summary>
        public static string GIDS_ldbinFileLegendIpAddressToolTip {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendIpAddressToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to minutes.
        /// </summary>
        public static string GIDS_ldbinFileLegendMinutes {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to month.
        /// </summary>
        public static string GIDS_ldbinFileLegendMonth {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to seconds.
        /// </summary>
        public static string GIDS_ldbinFileLegendSeconds {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number.
        /// </summary>
        public static string GIDS_ldbinFileLegendSerialNumber {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendSerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial number of the meter when the file was recorded..
        /// </summary>
        public static string GIDS_ldbinFileLegendSerialNumberToolTip {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendSerialNumberToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to year.
        /// </summary>
        public static string GIDS_ldbinFileLegendYear {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File name.
        /// </summary>
        public static string GIDS_ldbinFileName {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: {0} measurement data files were not fully transferred during the field auditing process due to insufficient space on a microSD or lack of microSD ({1} failed {2}, {3} not attempted {4}). Please make sure that all data files are present on the microSD on the file system browser screen of the meter..
        /// </summary>
        public static string GIDS_ldbinFileWasTruncated {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileWasTruncated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leave this tab and stop audio streaming?.
        /// </summary>
        public static string GIDS_LEAVE_TAB_AND_STOP_AUDIO_STREAMING {
            get {
                return ResourceManager.GetString("GIDS_LEAVE_TAB_AND_STOP_AUDIO_STREAMING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lep time.
        /// </summary>
        public static string GIDS_lepTime {
            get {
                return ResourceManager.GetString("GIDS_lepTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level.
        /// </summary>
        public static string GIDS_level {
            get {
                return ResourceManager.GetString("GIDS_level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level (dB).
        /// </summary>
        public static string GIDS_level_dB {
            get {
                return ResourceManager.GetString("GIDS_level_dB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A license exception has occurred. Launch the program again..
        /// </summary>
        public static string GIDS_licenseException {
            get {
                return ResourceManager.GetString("GIDS_licenseException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Manager.
        /// </summary>
        public static string GIDS_licenseManager {
            get {
                return ResourceManager.GetString("GIDS_licenseManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Light.
        /// </summary>
        public static string GIDS_LIGHT_COLOR_SCHEME {
            get {
                return ResourceManager.GetString("GIDS_LIGHT_COLOR_SCHEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use light color options for charts..
        /// </summary>
        public static string GIDS_LIGHT_COLORTHEME_TOOLTIP {
            get {
                return ResourceManager.GetString("GIDS_LIGHT_COLORTHEME_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linear.
        /// </summary>
        public static string GIDS_linear {
            get {
                return ResourceManager.GetString("GIDS_linear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lines.
        /// </summary>
        public static string GIDS_lines {
            get {
                return ResourceManager.GetString("GIDS_lines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;Start Freq.&apos; value must be less than &apos;Stop Freq.&apos;.
        /// </summary>
        public static string GIDS_linesFreqSpanInvalid {
            get {
                return ResourceManager.GetString("GIDS_linesFreqSpanInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Tabs.
        /// </summary>
        public static string GIDS_listOfTabs {
            get {
                return ResourceManager.GetString("GIDS_listOfTabs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live.
        /// </summary>
        public static string GIDS_live {
            get {
                return ResourceManager.GetString("GIDS_live", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Audio.
        /// </summary>
        public static string GIDS_Live_View {
            get {
                return ResourceManager.GetString("GIDS_Live_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Look and Feel.
        /// </summary>
        public static string GIDS_lnf {
            get {
                return ResourceManager.GetString("GIDS_lnf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Spreadsheet: {0}.
        /// </summary>
        public static string GIDS_LOADING_SPREADSHEET {
            get {
                return ResourceManager.GetString("GIDS_LOADING_SPREADSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to local.
        /// </summary>
        public static string GIDS_local {
            get {
                return ResourceManager.GetString("GIDS_local", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string GIDS_LOCATION {
            get {
                return ResourceManager.GetString("GIDS_LOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location of ldbin file audio records.
        /// </summary>
        public static string GIDS_locationLdbinAudioRecords {
            get {
                return ResourceManager.GetString("GIDS_locationLdbinAudioRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location of output audio records.
        /// </summary>
        public static string GIDS_locationOutputAudioRecords {
            get {
                return ResourceManager.GetString("GIDS_locationOutputAudioRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Mode.
        /// </summary>
        public static string GIDS_LOCK_MODE {
            get {
                return ResourceManager.GetString("GIDS_LOCK_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Settings FAILED to write, possibly due to an unexpected reset..
        /// </summary>
        public static string GIDS_LOCK_SETTINGS_FAILED_TO_WRITE {
            get {
                return ResourceManager.GetString("GIDS_LOCK_SETTINGS_FAILED_TO_WRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked - Automatic.
        /// </summary>
        public static string GIDS_LOCK_UNLOCK_METER {
            get {
                return ResourceManager.GetString("GIDS_LOCK_UNLOCK_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked - Ln&apos;s Only.
        /// </summary>
        public static string GIDS_LOCKED_AUTO {
            get {
                return ResourceManager.GetString("GIDS_LOCKED_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked - All Settings.
        /// </summary>
        public static string GIDS_LOCKED_FULLY {
            get {
                return ResourceManager.GetString("GIDS_LOCKED_FULLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked - Manual.
        /// </summary>
        public static string GIDS_LOCKED_MANUAL {
            get {
                return ResourceManager.GetString("GIDS_LOCKED_MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlocked.
        /// </summary>
        public static string GIDS_LOCKED_UNLOCKED {
            get {
                return ResourceManager.GetString("GIDS_LOCKED_UNLOCKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Mode.
        /// </summary>
        public static string GIDS_lockMode {
            get {
                return ResourceManager.GetString("GIDS_lockMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can lock, unlock, and configure meter features in this tab. A locked state disables the meter&apos;s readouts, display UIs, and many controls, and is useful when logging meter data unattended. A Ln Locked state is available to allow for measuring Ln while masking all other meter data. An unlocked meter can receive updated display settings, be used in the field, and make individual measurements using the physical buttons. A meters display lock state can only be changed through this software..
        /// </summary>
        public static string GIDS_lockUnlockMeter {
            get {
                return ResourceManager.GetString("GIDS_lockUnlockMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log.
        /// </summary>
        public static string GIDS_log {
            get {
                return ResourceManager.GetString("GIDS_log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log in.
        /// </summary>
        public static string GIDS_logIn {
            get {
                return ResourceManager.GetString("GIDS_logIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your login was successful..
        /// </summary>
        public static string GIDS_loginSuccessful {
            get {
                return ResourceManager.GetString("GIDS_loginSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitude.
        /// </summary>
        public static string GIDS_longitude {
            get {
                return ResourceManager.GetString("GIDS_longitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LOST CONNECTION TO METER.
        /// </summary>
        public static string GIDS_LOST_CONNECTION {
            get {
                return ResourceManager.GetString("GIDS_LOST_CONNECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        public static string GIDS_low {
            get {
                return ResourceManager.GetString("GIDS_low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LxT Options.
        /// </summary>
        public static string GIDS_LxT_OPTIONS {
            get {
                return ResourceManager.GetString("GIDS_LxT_OPTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noise Level Meter Release History.
        /// </summary>
        public static string GIDS_LXT_RELEASE_HISTORY {
            get {
                return ResourceManager.GetString("GIDS_LXT_RELEASE_HISTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LxT SE Options.
        /// </summary>
        public static string GIDS_LXT_SE_OPTIONS {
            get {
                return ResourceManager.GetString("GIDS_LXT_SE_OPTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LxT UI Open.
        /// </summary>
        public static string GIDS_LXTUIOPEN {
            get {
                return ResourceManager.GetString("GIDS_LXTUIOPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manuals.
        /// </summary>
        public static string GIDS_m831CManualsHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_m831CManualsHelpMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release History.
        /// </summary>
        public static string GIDS_m831CRelHistManualsHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_m831CRelHistManualsHelpMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M831 Manuals.
        /// </summary>
        public static string GIDS_m831ManualsHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_m831ManualsHelpMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M831 Release History.
        /// </summary>
        public static string GIDS_m831RelHistManualsHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_m831RelHistManualsHelpMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Magnitude.
        /// </summary>
        public static string GIDS_magnitude {
            get {
                return ResourceManager.GetString("GIDS_magnitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance.
        /// </summary>
        public static string GIDS_maintenance {
            get {
                return ResourceManager.GetString("GIDS_maintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BrireTo - Meter Manager.
        /// </summary>
        public static string GIDS_mainWindowTitle {
            get {
                return ResourceManager.GetString("GIDS_mainWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make sure that the computer is connected to the Ethernet of the desired meter and try connecting again..
        /// </summary>
        public static string GIDS_makeSureG4CanConnectToMeter {
            get {
                return ResourceManager.GetString("GIDS_makeSureG4CanConnectToMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mammals (Cumulative).
        /// </summary>
        public static string GIDS_mammalsCumulative {
            get {
                return ResourceManager.GetString("GIDS_mammalsCumulative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual.
        /// </summary>
        public static string GIDS_manual {
            get {
                return ResourceManager.GetString("GIDS_manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manuals &amp; Support.
        /// </summary>
        public static string GIDS_ManualsAndSupportHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_ManualsAndSupportHelpMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manuals.
        /// </summary>
        public static string GIDS_manualsHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_manualsHelpMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Stop.
        /// </summary>
        public static string GIDS_manualStop {
            get {
                return ResourceManager.GetString("GIDS_manualStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manufacturer.
        /// </summary>
        public static string GIDS_manufacturer {
            get {
                return ResourceManager.GetString("GIDS_manufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marine Mammal Protection.
        /// </summary>
        public static string GIDS_marineMammalProtection {
            get {
                return ResourceManager.GetString("GIDS_marineMammalProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;Marine Mammals&apos; feature detects mammals using three algorithms, including large whales, small odontocetes, and other mammals. All three algorithms are configurable..
        /// </summary>
        public static string GIDS_marineMammalsFeatureTooltip {
            get {
                return ResourceManager.GetString("GIDS_marineMammalsFeatureTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;Marine Mammals&apos; feature relies on three Event Log Algorithms. If you want that feature then at least one of the Algorithms must be enabled..
        /// </summary>
        public static string GIDS_marineMammalsMustHaveELA {
            get {
                return ResourceManager.GetString("GIDS_marineMammalsMustHaveELA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;Marine Mammal Capture &apos; feature relies on three Event Log Algorithms enabled. Enable at least one of the Marine Mammal Algorithms..
        /// </summary>
        public static string GIDS_marineMammalsSettings {
            get {
                return ResourceManager.GetString("GIDS_marineMammalsSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marker.
        /// </summary>
        public static string GIDS_marker {
            get {
                return ResourceManager.GetString("GIDS_marker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max.
        /// </summary>
        public static string GIDS_max {
            get {
                return ResourceManager.GetString("GIDS_max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Record FFT Bandwidth (Hz).
        /// </summary>
        public static string GIDS_maxFullSpectra {
            get {
                return ResourceManager.GetString("GIDS_maxFullSpectra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Humidity.
        /// </summary>
        public static string GIDS_maxHumidity {
            get {
                return ResourceManager.GetString("GIDS_maxHumidity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximize.
        /// </summary>
        public static string GIDS_maximize {
            get {
                return ResourceManager.GetString("GIDS_maximize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enlarge the Meter Manager window on this monitor..
        /// </summary>
        public static string GIDS_MAXIMIZE_METERMANAGER {
            get {
                return ResourceManager.GetString("GIDS_MAXIMIZE_METERMANAGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enlarge the Screen Grabber window within this monitor..
        /// </summary>
        public static string GIDS_MAXIMIZE_SCREENGRABBER {
            get {
                return ResourceManager.GetString("GIDS_MAXIMIZE_SCREENGRABBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string GIDS_maximum {
            get {
                return ResourceManager.GetString("GIDS_maximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Temperature.
        /// </summary>
        public static string GIDS_maxTemp {
            get {
                return ResourceManager.GetString("GIDS_maxTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Record 1/3 Octave (Hz).
        /// </summary>
        public static string GIDS_maxThirdSpectra {
            get {
                return ResourceManager.GetString("GIDS_maxThirdSpectra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Value.
        /// </summary>
        public static string GIDS_maxValue {
            get {
                return ResourceManager.GetString("GIDS_maxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If your new spreadsheet is displaying data for the wrong meter, try waiting for other spreadsheets to finish loading..
        /// </summary>
        public static string GIDS_MAY_WAIT_FOR_OTHER_SPREADSHEETS {
            get {
                return ResourceManager.GetString("GIDS_MAY_WAIT_FOR_OTHER_SPREADSHEETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to May drop measurements on project.
        /// </summary>
        public static string GIDS_mayDropMetersOnProject {
            get {
                return ResourceManager.GetString("GIDS_mayDropMetersOnProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mean.
        /// </summary>
        public static string GIDS_mean {
            get {
                return ResourceManager.GetString("GIDS_mean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to receive at least one measurement properties file..
        /// </summary>
        public static string GIDS_measPropsFailedToTransfer {
            get {
                return ResourceManager.GetString("GIDS_measPropsFailedToTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measured data recorded at {0} pressure..
        /// </summary>
        public static string GIDS_Measured {
            get {
                return ResourceManager.GetString("GIDS_Measured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement.
        /// </summary>
        public static string GIDS_measurement {
            get {
                return ResourceManager.GetString("GIDS_measurement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Number.
        /// </summary>
        public static string GIDS_MEASUREMENT_COUNTER {
            get {
                return ResourceManager.GetString("GIDS_MEASUREMENT_COUNTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Range.
        /// </summary>
        public static string GIDS_MEASUREMENT_RANGE {
            get {
                return ResourceManager.GetString("GIDS_MEASUREMENT_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meas.
        /// </summary>
        public static string GIDS_measurement_short {
            get {
                return ResourceManager.GetString("GIDS_measurement_short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Data.
        /// </summary>
        public static string GIDS_measurementData {
            get {
                return ResourceManager.GetString("GIDS_measurementData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Data Files.
        /// </summary>
        public static string GIDS_measurementDataFiles {
            get {
                return ResourceManager.GetString("GIDS_measurementDataFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        public static string GIDS_measurementDescription {
            get {
                return ResourceManager.GetString("GIDS_measurementDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement History.
        /// </summary>
        public static string GIDS_measurementHistory {
            get {
                return ResourceManager.GetString("GIDS_measurementHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Interrupted.
        /// </summary>
        public static string GIDS_measurementInterrupted {
            get {
                return ResourceManager.GetString("GIDS_measurementInterrupted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Notes.
        /// </summary>
        public static string GIDS_measurementNotes {
            get {
                return ResourceManager.GetString("GIDS_measurementNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Properties.
        /// </summary>
        public static string GIDS_measurementProperties {
            get {
                return ResourceManager.GetString("GIDS_measurementProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Settings.
        /// </summary>
        public static string GIDS_measurementSettings {
            get {
                return ResourceManager.GetString("GIDS_measurementSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: {0} of the {1} requested numbers of measurement data files were not sent to the meter. Please try again, but proceed carefully as some data files may be missing..
        /// </summary>
        public static string GIDS_measurementsMayBeMissing {
            get {
                return ResourceManager.GetString("GIDS_measurementsMayBeMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Median.
        /// </summary>
        public static string GIDS_median {
            get {
                return ResourceManager.GetString("GIDS_median", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory.
        /// </summary>
        public static string GIDS_Memory {
            get {
                return ResourceManager.GetString("GIDS_Memory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory Disconnect.
        /// </summary>
        public static string GIDS_MemoryDisconnect {
            get {
                return ResourceManager.GetString("GIDS_MemoryDisconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merged {0} records into new records with limit of {1} minutes, starting at {2}, and ending at {3}..
        /// </summary>
        public static string GIDS_mergedRecordsIntoNewRecords {
            get {
                return ResourceManager.GetString("GIDS_mergedRecordsIntoNewRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Files.
        /// </summary>
        public static string GIDS_MergeFiles {
            get {
                return ResourceManager.GetString("GIDS_MergeFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Result.
        /// </summary>
        public static string GIDS_mergeResult {
            get {
                return ResourceManager.GetString("GIDS_mergeResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string GIDS_MESSAGE {
            get {
                return ResourceManager.GetString("GIDS_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter.
        /// </summary>
        public static string GIDS_meter {
            get {
                return ResourceManager.GetString("GIDS_meter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Manager is already connected to meter.
        /// </summary>
        public static string GIDS_METER_ALREADY_CONNECTED {
            get {
                return ResourceManager.GetString("GIDS_METER_ALREADY_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Authorization Failed! Please connect and login again..
        /// </summary>
        public static string GIDS_METER_AUTHORIZATION_FAILURE {
            get {
                return ResourceManager.GetString("GIDS_METER_AUTHORIZATION_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Authorization Successful!.
        /// </summary>
        public static string GIDS_METER_AUTHORIZATION_SUCCESS {
            get {
                return ResourceManager.GetString("GIDS_METER_AUTHORIZATION_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All processed measurement data has been stored in the measurements folder: {0}.
        /// </summary>
        public static string GIDS_METER_DATA_STORED_IN_FOLDER {
            get {
                return ResourceManager.GetString("GIDS_METER_DATA_STORED_IN_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter entry conflict detected during auditing.It is likely that two meters broadcasted the same IP address/serial number during auditing. Please check your network settings and try again.If requested measurements could not be located on the meter, it may be that two or more meters share an IP address and the correct meter was not auditing the measurements being looked for.Practicing PTB meter separation (see section 5.1.1 of the L99 manual for detailed information) should be enough to resolve this issue..
        /// </summary>
        public static string GIDS_METER_ENTRY_CONFLICT_DETECTED {
            get {
                return ResourceManager.GetString("GIDS_METER_ENTRY_CONFLICT_DETECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Firmware Update FAILED. Please return the meter to us for a replacement. See the status list for the meter&apos;s serial number..
        /// </summary>
        public static string GIDS_METER_FW_UPDATE_FAILED {
            get {
                return ResourceManager.GetString("GIDS_METER_FW_UPDATE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Name.
        /// </summary>
        public static string GIDS_METER_NAME {
            get {
                return ResourceManager.GetString("GIDS_METER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to METER SEEMS TO BE STUCK IN BOOT .. TORPEDO SYSTEM!.
        /// </summary>
        public static string GIDS_METER_STUCK_IN_BOOT {
            get {
                return ResourceManager.GetString("GIDS_METER_STUCK_IN_BOOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter still connected, can&apos;t update.
        /// </summary>
        public static string GIDS_meterConnectedCantUpgrade {
            get {
                return ResourceManager.GetString("GIDS_meterConnectedCantUpgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter FW update requires FW &gt;= {0}..
        /// </summary>
        public static string GIDS_meterFwMustBeAtLeast450 {
            get {
                return ResourceManager.GetString("GIDS_meterFwMustBeAtLeast450", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Number.
        /// </summary>
        public static string GIDS_meterGeneralInformation {
            get {
                return ResourceManager.GetString("GIDS_meterGeneralInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter In Recovery Mode.
        /// </summary>
        public static string GIDS_meterInRecoveryMode {
            get {
                return ResourceManager.GetString("GIDS_meterInRecoveryMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string GIDS_meterLocation {
            get {
                return ResourceManager.GetString("GIDS_meterLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Manager.
        /// </summary>
        public static string GIDS_meterManager {
            get {
                return ResourceManager.GetString("GIDS_meterManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Mode.
        /// </summary>
        public static string GIDS_MeterMode {
            get {
                return ResourceManager.GetString("GIDS_MeterMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter the password for meter {0} to connect..
        /// </summary>
        public static string GIDS_MeterNotAuthenticated {
            get {
                return ResourceManager.GetString("GIDS_MeterNotAuthenticated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter options updated successfully! Please observe that the STATUS field in the computer meter list eventually reads &quot;Ready&quot; before taking any measurements..
        /// </summary>
        public static string GIDS_meterOptionsUpdated {
            get {
                return ResourceManager.GetString("GIDS_meterOptionsUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rebooting meter into access point mode... Disconnecting from meter now..
        /// </summary>
        public static string GIDS_meterRebootingToAccessPointMode {
            get {
                return ResourceManager.GetString("GIDS_meterRebootingToAccessPointMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meters.
        /// </summary>
        public static string GIDS_meters {
            get {
                return ResourceManager.GetString("GIDS_meters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter(s) selected will have their display settings overwritten..
        /// </summary>
        public static string GIDS_metersSelectedWillHaveSettingsPushed {
            get {
                return ResourceManager.GetString("GIDS_metersSelectedWillHaveSettingsPushed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimize/maximize the meter status list..
        /// </summary>
        public static string GIDS_meterStatusListExpanderTooltip {
            get {
                return ResourceManager.GetString("GIDS_meterStatusListExpanderTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking for meter update... Please wait..
        /// </summary>
        public static string GIDS_meterUpdate {
            get {
                return ResourceManager.GetString("GIDS_meterUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter will reboot in approximately one minute..
        /// </summary>
        public static string GIDS_meterWillRebootShortly {
            get {
                return ResourceManager.GetString("GIDS_meterWillRebootShortly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter won&apos;t recognize these settings until it reboots twice..
        /// </summary>
        public static string GIDS_meterWillRebootTwice {
            get {
                return ResourceManager.GetString("GIDS_meterWillRebootTwice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metrics.
        /// </summary>
        public static string GIDS_metrics {
            get {
                return ResourceManager.GetString("GIDS_metrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metrics for highlighted tonal frequency.
        /// </summary>
        public static string GIDS_metricsForHighlightedTone {
            get {
                return ResourceManager.GetString("GIDS_metricsForHighlightedTone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dB Level.
        /// </summary>
        public static string GIDS_mhSpectralLn {
            get {
                return ResourceManager.GetString("GIDS_mhSpectralLn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mic Postitions.
        /// </summary>
        public static string GIDS_MicPositions {
            get {
                return ResourceManager.GetString("GIDS_MicPositions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microphone.
        /// </summary>
        public static string GIDS_microphone {
            get {
                return ResourceManager.GetString("GIDS_microphone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microphone Correction.
        /// </summary>
        public static string GIDS_microphoneCorrection {
            get {
                return ResourceManager.GetString("GIDS_microphoneCorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamplifier.
        /// </summary>
        public static string GIDS_microphonePreamplifier {
            get {
                return ResourceManager.GetString("GIDS_microphonePreamplifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min.
        /// </summary>
        public static string GIDS_min {
            get {
                return ResourceManager.GetString("GIDS_min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Record FFT Bandwidth (Hz).
        /// </summary>
        public static string GIDS_minFullSpectra {
            get {
                return ResourceManager.GetString("GIDS_minFullSpectra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Humidity.
        /// </summary>
        public static string GIDS_minHumidity {
            get {
                return ResourceManager.GetString("GIDS_minHumidity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string GIDS_minimum {
            get {
                return ResourceManager.GetString("GIDS_minimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min/Max Scale Values.
        /// </summary>
        public static string GIDS_minMaxScaleValues {
            get {
                return ResourceManager.GetString("GIDS_minMaxScaleValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Temperature.
        /// </summary>
        public static string GIDS_minTemp {
            get {
                return ResourceManager.GetString("GIDS_minTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Record 1/3 Octave (Hz).
        /// </summary>
        public static string GIDS_minThirdSpectra {
            get {
                return ResourceManager.GetString("GIDS_minThirdSpectra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minute.
        /// </summary>
        public static string GIDS_minute {
            get {
                return ResourceManager.GetString("GIDS_minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to minutes.
        /// </summary>
        public static string GIDS_MINUTES {
            get {
                return ResourceManager.GetString("GIDS_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Value.
        /// </summary>
        public static string GIDS_minValue {
            get {
                return ResourceManager.GetString("GIDS_minValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Wind Speed.
        /// </summary>
        public static string GIDS_minWindSpeed {
            get {
                return ResourceManager.GetString("GIDS_minWindSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miscellaneous.
        /// </summary>
        public static string GIDS_miscellaneous {
            get {
                return ResourceManager.GetString("GIDS_miscellaneous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to receive at least one audio file due to missing or corrupt file (see log).
        /// </summary>
        public static string GIDS_MISSING_OR_CORRUPT_AUDIO_FILE {
            get {
                return ResourceManager.GetString("GIDS_MISSING_OR_CORRUPT_AUDIO_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This meter does not have the extension for this mode. Please use the screen grabber to verify..
        /// </summary>
        public static string GIDS_MissingModeExtension {
            get {
                return ResourceManager.GetString("GIDS_MissingModeExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing the requirements for a valid ptb seal..
        /// </summary>
        public static string GIDS_missingReqsForValidPtbSeal {
            get {
                return ResourceManager.GetString("GIDS_missingReqsForValidPtbSeal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Log.
        /// </summary>
        public static string GIDS_mm_eventHistory {
            get {
                return ResourceManager.GetString("GIDS_mm_eventHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Device GPS.
        /// </summary>
        public static string GIDS_MobileDeviceGps {
            get {
                return ResourceManager.GetString("GIDS_MobileDeviceGps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode.
        /// </summary>
        public static string GIDS_mode {
            get {
                return ResourceManager.GetString("GIDS_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter is already in this mode..
        /// </summary>
        public static string GIDS_MODE_ALREADY_SET {
            get {
                return ResourceManager.GetString("GIDS_MODE_ALREADY_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Mode.
        /// </summary>
        public static string GIDS_MODE_BUTTONS_TOOLTIP {
            get {
                return ResourceManager.GetString("GIDS_MODE_BUTTONS_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode change command failed..
        /// </summary>
        public static string GIDS_MODE_CHANGE_CMD_FAILED {
            get {
                return ResourceManager.GetString("GIDS_MODE_CHANGE_CMD_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode change is not complete.
        /// </summary>
        public static string GIDS_MODE_CHANGE_NOT_FINALIZED {
            get {
                return ResourceManager.GetString("GIDS_MODE_CHANGE_NOT_FINALIZED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please stop the measurement AND change the storage mode before changing the sound and vibration mode..
        /// </summary>
        public static string GIDS_MODE_CHANGE_REQUIRES_STOP_STORE {
            get {
                return ResourceManager.GetString("GIDS_MODE_CHANGE_REQUIRES_STOP_STORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode change FAILED to reset.
        /// </summary>
        public static string GIDS_MODE_CHANGE_RESET_FAILED {
            get {
                return ResourceManager.GetString("GIDS_MODE_CHANGE_RESET_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing the mode dropped any measurements being stored. You will need to start another measurement for the next night of monitoring.
        ///     
        ///     PLEASE NOTE! This change will cause the PTB seal to become invalid..
        /// </summary>
        public static string GIDS_MODE_CHANGE_WARNING {
            get {
                return ResourceManager.GetString("GIDS_MODE_CHANGE_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hand-Arm.
        /// </summary>
        public static string GIDS_MODE_HAND_ARM {
            get {
                return ResourceManager.GetString("GIDS_MODE_HAND_ARM", resourceCulture);
            }
        }
    }
}
