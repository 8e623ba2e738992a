namespace BrireTo.SDK.MimeMex.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        /// <summary>
        ///   Looks up a localized string similar to overloads of {0} minute duration recorded . . .
        /// </summary>
        public static string GIDS_overloadData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_overloadData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to overload duration.
        /// </summary>
        public static string GIDS_overloadDuration {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_overloadDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to overloads duration.
        /// </summary>
        public static string GIDS_overloadsDuration {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_overloadsDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite.
        /// </summary>
        public static string GIDS_OVERWRITE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_OVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite Property File.
        /// </summary>
        public static string GIDS_OVERWRITE_PROPERTY_FILE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_OVERWRITE_PROPERTY_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite current table entries.
        /// </summary>
        public static string GIDS_overwriteCurrentTableEntries {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_overwriteCurrentTableEntries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parse Error.
        /// </summary>
        public static string GIDS_parseErrorOccurred {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_parseErrorOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partial settings transfer failure.
        /// </summary>
        public static string GIDS_partialSettingsXferFailure {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_partialSettingsXferFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        public static string GIDS_Password {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PASSWORD (8-31 Characters).
        /// </summary>
        public static string GIDS_PASSWORD_831_INTET {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PASSWORD_831_INTET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password if set.
        /// </summary>
        public static string GIDS_passwordIfSet {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_passwordIfSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password (optional).
        /// </summary>
        public static string GIDS_PASSWORDOPTIONAL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PASSWORDOPTIONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password required.
        /// </summary>
        public static string GIDS_passwordRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_passwordRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PATH VALIDATION FAILURE.
        /// </summary>
        public static string GIDS_PATH_VALIDATION_FAILURE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PATH_VALIDATION_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path cannot be left blank.
        ///Please select a file directory.
        ///.
        /// </summary>
        public static string GIDS_pathCannotBeBlank {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pathCannotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pause.
        /// </summary>
        public static string GIDS_pause {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PC Time.
        /// </summary>
        public static string GIDS_PC_TIME {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PC_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PC Settings (Language, Tools).
        /// </summary>
        public static string GIDS_pcSettingsLanguageToolsMenuItem {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pcSettingsLanguageToolsMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peak.
        /// </summary>
        public static string GIDS_peak {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_peak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peak Exceedance Threshold (dBb).
        /// </summary>
        public static string GIDS_peakExceedanceThreshold {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_peakExceedanceThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peak Weight.
        /// </summary>
        public static string GIDS_peakWeight {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_peakWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peak Weighting.
        /// </summary>
        public static string GIDS_peakWeighting {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_peakWeighting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent.
        /// </summary>
        public static string GIDS_percent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_percent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period.
        /// </summary>
        public static string GIDS_period {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_period", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone number.
        /// </summary>
        public static string GIDS_PHONENUMBER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PHONENUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pick any four available loopback ports beginning at 1025.
        /// </summary>
        public static string GIDS_pickLocalhostLoopbackPorts {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pickLocalhostLoopbackPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a start time for the download.
        ///Clicking OK in this dialog will mark {0} to {1} to be downloaded.
        /// </summary>
        public static string GIDS_PickStartTimeMsg {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PickStartTimeMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shift-Left click or press F4 o pin/unpin a column to the left.
        /// </summary>
        public static string GIDS_pinColumnsTooltip_1 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pinColumnsTooltip_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shift-Right click or press F9 to pin/unpin a column to the right.
        /// </summary>
        public static string GIDS_pinColumnsTooltip_2 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pinColumnsTooltip_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right click or press F3 for more options.
        /// </summary>
        public static string GIDS_pinColumnsTooltip_3 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pinColumnsTooltip_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pin metrics to left.
        /// </summary>
        public static string GIDS_pinMetrics {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pinMetrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pk/O3 FreqWt.
        /// </summary>
        public static string GIDS_PkFreqWt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PkFreqWt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait . . . .
        /// </summary>
        public static string GIDS_PLEASE_WAIT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PLEASE_WAIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plots.
        /// </summary>
        public static string GIDS_plots {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_plots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Points.
        /// </summary>
        public static string GIDS_points {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        public static string GIDS_port {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        public static string GIDS_position {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Positions.
        /// </summary>
        public static string GIDS_positions {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_positions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Positions included in ensemble.
        /// </summary>
        public static string GIDS_PositionsIncludedinEnsemble {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PositionsIncludedinEnsemble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PositiveAdjustment.
        /// </summary>
        public static string GIDS_PositiveAdjustment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PositiveAdjustment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Post calibration.
        /// </summary>
        public static string GIDS_postCalibration {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_postCalibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POST PEAK TIME (sec).
        /// </summary>
        public static string GIDS_postPeakTime {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_postPeakTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POST Sensitivity.
        /// </summary>
        public static string GIDS_postSensitivity {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_postSensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We could not connect to your device after the firmware upgrade. 
        ///Please toggle the device power switch to reboot.
        ///.
        /// </summary>
        public static string GIDS_postUpgradeConnectFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_postUpgradeConnectFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power.
        /// </summary>
        public static string GIDS_Power {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Power", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamp.
        /// </summary>
        public static string GIDS_preamp {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_preamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DewPoint.
        /// </summary>
        public static string GIDS_PREAMP_DEWPOINT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PREAMP_DEWPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamp FW version.
        /// </summary>
        public static string GIDS_PREAMP_FW_VERSION {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PREAMP_FW_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamp Heater.
        /// </summary>
        public static string GIDS_PREAMP_HEATER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PREAMP_HEATER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rel. Humidity (%).
        /// </summary>
        public static string GIDS_PREAMP_RELHUMIDITY {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PREAMP_RELHUMIDITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamp Serial Number.
        /// </summary>
        public static string GIDS_PREAMP_SERNUM {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PREAMP_SERNUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature.
        /// </summary>
        public static string GIDS_PREAMP_TEMPERATURE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PREAMP_TEMPERATURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamp Change.
        /// </summary>
        public static string GIDS_preampChange {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_preampChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamp Connect.
        /// </summary>
        public static string GIDS_preampConnect {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_preampConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamp Disconnect.
        /// </summary>
        public static string GIDS_preampDisconnect {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_preampDisconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre-Amp Humidity.
        /// </summary>
        public static string GIDS_preampHumidity_abbrev {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_preampHumidity_abbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamp.
        /// </summary>
        public static string GIDS_PREAMPLIFIER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PREAMPLIFIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preamp Temperature.
        /// </summary>
        public static string GIDS_preampTemp_abbrev {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_preampTemp_abbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre calibration.
        /// </summary>
        public static string GIDS_preCalibration {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_preCalibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precision.
        /// </summary>
        public static string GIDS_Precision {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Precision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing meter for update . . .
        /// </summary>
        public static string GIDS_preparingMeterForUpdate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_preparingMeterForUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrePeakTime (sec).
        /// </summary>
        public static string GIDS_prePeakTime {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_prePeakTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre Sensitivity.
        /// </summary>
        public static string GIDS_preSensitivity {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_preSensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PressAvg.
        /// </summary>
        public static string GIDS_PressAvg {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PressAvg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PressMax.
        /// </summary>
        public static string GIDS_PressMax {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PressMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PressMin.
        /// </summary>
        public static string GIDS_PressMin {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PressMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressure.
        /// </summary>
        public static string GIDS_pressure {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressure (avg).
        /// </summary>
        public static string GIDS_pressureAvg {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pressureAvg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressure (max).
        /// </summary>
        public static string GIDS_pressureMax {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pressureMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressure (min).
        /// </summary>
        public static string GIDS_pressureMin {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pressureMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Power: Not Present.
        /// </summary>
        public static string GIDS_primaryNotPresent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_primaryNotPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Power: Present . . . Active.
        /// </summary>
        public static string GIDS_primaryPresentActive {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_primaryPresentActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Power: Present . . . Not Active.
        /// </summary>
        public static string GIDS_primaryPresentNotActive {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_primaryPresentNotActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string GIDS_PRINT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print usage summary and overload reports.
        /// </summary>
        public static string GIDS_PRINT_HVM_REPORT_TOOLTIP {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PRINT_HVM_REPORT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Usage and Overload Reports.
        /// </summary>
        public static string GIDS_PRINT_HVM_REPORTS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PRINT_HVM_REPORTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Summary and Detailed Reports.
        /// </summary>
        public static string GIDS_PRINT_SLM_REPORTS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PRINT_SLM_REPORTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proceed.
        /// </summary>
        public static string GIDS_PROCEED {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PROCEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to proceed with the firmware upgrade and subsequent meter reboot?.
        /// </summary>
        public static string GIDS_proceedWithUpgradeReboot {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_proceedWithUpgradeReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing files . . .
        /// </summary>
        public static string GIDS_PROCESSING_FILES {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PROCESSING_FILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project.
        /// </summary>
        public static string GIDS_project {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click for actions related to projects.
        /// </summary>
        public static string GIDS_projectContextMenuTooltip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_projectContextMenuTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projected.
        /// </summary>
        public static string GIDS_projected {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_projected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projected dose.
        /// </summary>
        public static string GIDS_projectedDose {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_projectedDose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To organize files, right click on a project name.
        /// </summary>
        public static string GIDS_ProjectOrganizingTip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ProjectOrganizingTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projects.
        /// </summary>
        public static string GIDS_projects {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_projects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} properties extracted successfully.
        /// </summary>
        public static string GIDS_propertiesExtractedSuccessfully {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_propertiesExtractedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties extracted with errors.
        /// </summary>
        public static string GIDS_propertiesExtractedWithErrors {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_propertiesExtractedWithErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties extracted with issues. 
        ///{0} files output. 
        ///
        ///Properties validation warnings: {1}.
        /// </summary>
        public static string GIDS_propertiesExtractedWithIssues {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_propertiesExtractedWithIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties not extracted with errors.
        /// </summary>
        public static string GIDS_propertiesNotExtracted {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_propertiesNotExtracted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PROPERTY FILES.
        /// </summary>
        public static string GIDS_PROPERTY_FILES {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PROPERTY_FILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTB Info.
        /// </summary>
        public static string GIDS_ptbInfo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ptbInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTBSeal.
        /// </summary>
        public static string GIDS_ptbSeal {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ptbSeal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Push.
        /// </summary>
        public static string GIDS_push {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_push", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pushing settings will stop the meter if it is measuring.
        /// </summary>
        public static string GIDS_pushingSettingsStopsMeter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pushingSettingsStopsMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pushing settings to {0}.
        /// </summary>
        public static string GIDS_pushingSettingsTo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pushingSettingsTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pushing settings to selected.
        /// </summary>
        public static string GIDS_pushingSettingsToSelected {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pushingSettingsToSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pushing to {0}.
        /// </summary>
        public static string GIDS_pushingTo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pushingTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Push Settings.
        /// </summary>
        public static string GIDS_pushSettings {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pushSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Push settings to all complete.
        /// </summary>
        public static string GIDS_pushSettingsToAllComplete {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pushSettingsToAllComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Push settings to all connected meters.
        /// </summary>
        public static string GIDS_PushSettingsTooltip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_PushSettingsTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pushing settings to selected.
        /// </summary>
        public static string GIDS_pushSettingsToSelected {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pushSettingsToSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Push to Meters.
        /// </summary>
        public static string GIDS_pushToMeters {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_pushToMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quality.
        /// </summary>
        public static string GIDS_quality {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_quality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quality Indicator Legend.
        /// </summary>
        public static string GIDS_qualityIndicatorLegend {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_qualityIndicatorLegend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question.
        /// </summary>
        public static string GIDS_QUESTION {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_QUESTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RA Mode.
        /// </summary>
        public static string GIDS_RA_MODE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RA_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rain Accum.
        /// </summary>
        public static string GIDS_rainAccum_abbrev {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_rainAccum_abbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rain Accumulation.
        /// </summary>
        public static string GIDS_rainAccumulation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_rainAccumulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rain Duration.
        /// </summary>
        public static string GIDS_rainDuration {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_rainDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rain Dur.
        /// </summary>
        public static string GIDS_rainDuration_abbrev {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_rainDuration_abbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rain Max Intensity.
        /// </summary>
        public static string GIDS_rainMaxIntensity {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_rainMaxIntensity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rain Max Rate.
        /// </summary>
        public static string GIDS_rainMaxRate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_rainMaxRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Raw files have been saved, but the file directory is not specified.
        ///Please export all ~.bin, ~.lst and ~.txt files in the meter SD card to a file directory, and try again.
        /// </summary>
        public static string GIDS_RAW_FILES_SAVED_NOT_PROCESSED {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RAW_FILES_SAVED_NOT_PROCESSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to READ FILE LIST ERROR.
        /// </summary>
        public static string GIDS_READ_FILE_LIST_ERROR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_READ_FILE_LIST_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read Only.
        /// </summary>
        public static string GIDS_ReadOnly {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to upgrade this meter&apos;s firmware? There is no enabling command.
        ///Meter restart is required after firmware po-load for firmware to take effect.	07-19-2021 16:08:46	GID-763.
        /// </summary>
        public static string GIDS_reallyWantToUpgradeFirmware {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_reallyWantToUpgradeFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to REBOOT COMMAND ERROR.
        /// </summary>
        public static string GIDS_REBOOT_COMMAND_ERROR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_REBOOT_COMMAND_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot Upgraded Meter Window.
        /// </summary>
        public static string GIDS_REBOOT_METER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_REBOOT_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot Meter.
        /// </summary>
        public static string GIDS_rebootMeter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_rebootMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot (Yes/No).
        /// </summary>
        public static string GIDS_rebootYesNo {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_rebootYesNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to reconnect to the access point that this meter is broadcasting.
        /// </summary>
        public static string GIDS_reconnectToAccessPoint {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_reconnectToAccessPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record.
        /// </summary>
        public static string GIDS_record {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_record", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record #.
        /// </summary>
        public static string GIDS_recordNum {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_recordNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Records.
        /// </summary>
        public static string GIDS_RECORDS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RECORDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Records cannot be merged.
        ///Upcoming time gap will not be merged.
        ///
        /// </summary>
        public static string GIDS_recordsCannotBeMerged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_recordsCannotBeMerged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Records marked too large.
        /// </summary>
        public static string GIDS_recordsMarkedTooLarge {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_recordsMarkedTooLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Type.
        /// </summary>
        public static string GIDS_recordType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_recordType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference.
        /// </summary>
        public static string GIDS_reference {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string GIDS_refresh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refreshing projected dose complete.
        ///.
        /// </summary>
        public static string GIDS_REFRESH_FILE_METRICS_DONE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_REFRESH_FILE_METRICS_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refreshing projected dose complete.
        /// </summary>
        public static string GIDS_REFRESH_FILE_METRICS_DONE_TITLE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_REFRESH_FILE_METRICS_DONE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recalculating projected dose.
        /// </summary>
        public static string GIDS_REFRESH_FILE_METRICS_TITLE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_REFRESH_FILE_METRICS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projected dose is recalculated based on the canned noise map and, where available, actual noise hotspot measurements. It may take a while to recalculate projected dose for all records. Please wait..
        /// </summary>
        public static string GIDS_REFRESH_FILE_METRICS_WARNING {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_REFRESH_FILE_METRICS_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh Status.
        /// </summary>
        public static string GIDS_refreshStatus {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_refreshStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regression Line.
        /// </summary>
        public static string GIDS_regressionLine {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_regressionLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regression Range.
        /// </summary>
        public static string GIDS_regressionRange {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_regressionRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range of data points used to create regression line.
        ///If &quot;All,&quot; then all data points are used.
        ///.
        /// </summary>
        public static string GIDS_regressionRangeTooltip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_regressionRangeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rel. Humidity max.
        /// </summary>
        public static string GIDS_relativeHumidityMax {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_relativeHumidityMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rel. Humidity min.
        /// </summary>
        public static string GIDS_relativeHumidityMin {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_relativeHumidityMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release History.
        /// </summary>
        public static string GIDS_ReleaseHistory {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ReleaseHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remember me.
        /// </summary>
        public static string GIDS_rememberMe {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_rememberMe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote.
        /// </summary>
        public static string GIDS_remote {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_remote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Inactive Meters.
        /// </summary>
        public static string GIDS_RemoveInactiveMeters {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RemoveInactiveMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to remove this meter from the meter table?.
        /// </summary>
        public static string GIDS_REMOVEMETER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_REMOVEMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Project.
        /// </summary>
        public static string GIDS_removeProject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_removeProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to remove this project?.
        /// </summary>
        public static string GIDS_RemoveProjectConfirmation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RemoveProjectConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove this project from the tree.
        ///.
        /// </summary>
        public static string GIDS_removeProjectTooltip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_removeProjectTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to remove the selected meters from the meter table.
        /// </summary>
        public static string GIDS_removeSelected {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_removeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename.
        /// </summary>
        public static string GIDS_Rename {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Rename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename Property File.
        /// </summary>
        public static string GIDS_RENAME_PROPERTY_FILE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RENAME_PROPERTY_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename Meter.
        /// </summary>
        public static string GIDS_renameMeter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_renameMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request a new meter name.
        /// </summary>
        public static string GIDS_renameMeterTooltip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_renameMeterTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename Project.
        /// </summary>
        public static string GIDS_renameProject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_renameProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename this project.
        ///.
        /// </summary>
        public static string GIDS_renameProjectTooltip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_renameProjectTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to select how to render the processed data.
        ///By default, the plot is rendered using the highest quality.
        ///If the data consumes too much memory for the application, we recommend rendering using a lower quality.
        ///There is no guarantee that the application won&apos;t close due to insufficient memory.
        ///
        ///If the original data has exceedance enabled, the peak level in the plot will be replaced with the exceedance level.
        ///If peaks above a certain level are not of interest, set the threshold above the peaks, and Peak Weight to &quot;Z&quot;.
        ///.
        /// </summary>
        public static string GIDS_RENDER_OPTIONS_TIP {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RENDER_OPTIONS_TIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        public static string GIDS_report {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Required.
        /// </summary>
        public static string GIDS_required {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RESET METER.
        /// </summary>
        public static string GIDS_RESET_METER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RESET_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter Reset.
        /// </summary>
        public static string GIDS_resetSlm {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_resetSlm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RESOLVE UNIQUE METER CONFILICT.
        /// </summary>
        public static string GIDS_RESOLVE_UNIQUE_METER_CONFILICT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RESOLVE_UNIQUE_METER_CONFILICT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RESTART.
        /// </summary>
        public static string GIDS_RESTART {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RESTART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart Meter Now.
        /// </summary>
        public static string GIDS_RESTART_METER_NOW {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_RESTART_METER_NOW", resourceCulture);
            }
        }
    }
}
