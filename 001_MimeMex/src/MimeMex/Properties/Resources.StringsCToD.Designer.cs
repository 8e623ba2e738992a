namespace BrireTo.SDK.MimeMex.Properties {
    public partial class Resources {
        public static string GIDS_CONNECT {
            get {
                return ResourceManager.GetString("GIDS_CONNECT", resourceCulture);
            }
        }

        public static string GIDS_CONNECT_TO_METER {
            get {
                return ResourceManager.GetString("GIDS_CONNECT_TO_METER", resourceCulture);
            }
        }

        public static string GIDS_connectingToMeter {
            get {
                return ResourceManager.GetString("GIDS_connectingToMeter", resourceCulture);
            }
        }

        public static string GIDS_CONNECTION_STRING {
            get {
                return ResourceManager.GetString("GIDS_CONNECTION_STRING", resourceCulture);
            }
        }

        public static string GIDS_CONNECTION_TYPE {
            get {
                return ResourceManager.GetString("GIDS_CONNECTION_TYPE", resourceCulture);
            }
        }

        public static string GIDS_CONNECTION_WILL_BE_DISABLED_DURING_UPGRADE {
            get {
                return ResourceManager.GetString("GIDS_CONNECTION_WILL_BE_DISABLED_DURING_UPGRADE", resourceCulture);
            }
        }

        public static string GIDS_connectionIconTooltip {
            get {
                return ResourceManager.GetString("GIDS_connectionIconTooltip", resourceCulture);
            }
        }

        public static string GIDS_ConnectionSucceeded {
            get {
                return ResourceManager.GetString("GIDS_ConnectionSucceeded", resourceCulture);
            }
        }

        public static string GIDS_ConnectionUse {
            get {
                return ResourceManager.GetString("GIDS_ConnectionUse", resourceCulture);
            }
        }

        public static string GIDS_connectToHvm100 {
            get {
                return ResourceManager.GetString("GIDS_connectToHvm100", resourceCulture);
            }
        }

        public static string GIDS_connectToMeter {
            get {
                return ResourceManager.GetString("GIDS_connectToMeter", resourceCulture);
            }
        }

        public static string GIDS_ConnectToUpgradeFirmware {
            get {
                return ResourceManager.GetString("GIDS_ConnectToUpgradeFirmware", resourceCulture);
            }
        }

        public static string GIDS_connectUsingTapi {
            get {
                return ResourceManager.GetString("GIDS_connectUsingTapi", resourceCulture);
            }
        }

        public static string GIDS_ConnServerAsServiceText {
            get {
                return ResourceManager.GetString("GIDS_ConnServerAsServiceText", resourceCulture);
            }
        }

        public static string GIDS_Consolidated {
            get {
                return ResourceManager.GetString("GIDS_Consolidated", resourceCulture);
            }
        }

        public static string GIDS_CONTEXT_ADDNOTE {
            get {
                return ResourceManager.GetString("GIDS_CONTEXT_ADDNOTE", resourceCulture);
            }
        }

        public static string GIDS_CONTEXT_ZOOMOUT {
            get {
                return ResourceManager.GetString("GIDS_CONTEXT_ZOOMOUT", resourceCulture);
            }
        }

        public static string GIDS_contextMenuIconTooltip {
            get {
                return ResourceManager.GetString("GIDS_contextMenuIconTooltip", resourceCulture);
            }
        }

        public static string GIDS_CONTINUE_DOWNLOADING_FILES {
            get {
                return ResourceManager.GetString("GIDS_CONTINUE_DOWNLOADING_FILES", resourceCulture);
            }
        }

        public static string GIDS_CONTINUE_PROCESSING {
            get {
                return ResourceManager.GetString("GIDS_CONTINUE_PROCESSING", resourceCulture);
            }
        }

        public static string GIDS_CONTINUE_Q {
            get {
                return ResourceManager.GetString("GIDS_CONTINUE_Q", resourceCulture);
            }
        }

        public static string GIDS_continuous {
            get {
                return ResourceManager.GetString("GIDS_continuous", resourceCulture);
            }
        }

        public static string GIDS_continuousStatus {
            get {
                return ResourceManager.GetString("GIDS_continuousStatus", resourceCulture);
            }
        }

        public static string GIDS_continuousStatusTooltip {
            get {
                return ResourceManager.GetString("GIDS_continuousStatusTooltip", resourceCulture);
            }
        }

        public static string GIDS_continuousStatusUpdateInterval {
            get {
                return ResourceManager.GetString("GIDS_continuousStatusUpdateInterval", resourceCulture);
            }
        }

        public static string GIDS_copyToClipboard {
            get {
                return ResourceManager.GetString("GIDS_copyToClipboard", resourceCulture);
            }
        }

        public static string GIDS_correctedDba {
            get {
                return ResourceManager.GetString("GIDS_correctedDba", resourceCulture);
            }
        }

        public static string GIDS_corrupTimeHistoryDetected {
            get {
                return ResourceManager.GetString("GIDS_corrupTimeHistoryDetected", resourceCulture);
            }
        }

        public static string GIDS_COULD_NOT_BE_VERIFIED_PROCEED {
            get {
                return ResourceManager.GetString("GIDS_COULD_NOT_BE_VERIFIED_PROCEED", resourceCulture);
            }
        }

        public static string GIDS_COULD_NOT_FIND_FOLDER {
            get {
                return ResourceManager.GetString("GIDS_COULD_NOT_FIND_FOLDER", resourceCulture);
            }
        }

        public static string GIDS_COULD_NOT_GET_HLD_SAMPLERATE {
            get {
                return ResourceManager.GetString("GIDS_COULD_NOT_GET_HLD_SAMPLERATE", resourceCulture);
            }
        }

        public static string GIDS_COULD_NOT_PARSE {
            get {
                return ResourceManager.GetString("GIDS_COULD_NOT_PARSE", resourceCulture);
            }
        }

        public static string GIDS_couldntFindMeter {
            get {
                return ResourceManager.GetString("GIDS_couldntFindMeter", resourceCulture);
            }
        }

        public static string GIDS_couldntFindSortHeaderRow {
            get {
                return ResourceManager.GetString("GIDS_couldntFindSortHeaderRow", resourceCulture);
            }
        }

        public static string GIDS_count {
            get {
                return ResourceManager.GetString("GIDS_count", resourceCulture);
            }
        }

        public static string GIDS_countStop {
            get {
                return ResourceManager.GetString("GIDS_countStop", resourceCulture);
            }
        }

        public static string GIDS_cpm {
            get {
                return ResourceManager.GetString("GIDS_cpm", resourceCulture);
            }
        }

        public static string GIDS_createCsvExportFolders {
            get {
                return ResourceManager.GetString("GIDS_createCsvExportFolders", resourceCulture);
            }
        }

        public static string GIDS_createProjectByClicking {
            get {
                return ResourceManager.GetString("GIDS_createProjectByClicking", resourceCulture);
            }
        }

        public static string GIDS_CrestFactor {
            get {
                return ResourceManager.GetString("GIDS_CrestFactor", resourceCulture);
            }
        }

        public static string GIDS_criterionDuration {
            get {
                return ResourceManager.GetString("GIDS_criterionDuration", resourceCulture);
            }
        }

        public static string GIDS_criterionLevel {
            get {
                return ResourceManager.GetString("GIDS_criterionLevel", resourceCulture);
            }
        }

        public static string GIDS_criterionTime {
            get {
                return ResourceManager.GetString("GIDS_criterionTime", resourceCulture);
            }
        }

        public static string GIDS_criticalBand {
            get {
                return ResourceManager.GetString("GIDS_criticalBand", resourceCulture);
            }
        }

        public static string GIDS_csv {
            get {
                return ResourceManager.GetString("GIDS_csv", resourceCulture);
            }
        }

        public static string GIDS_csvExportFileMenuItem {
            get {
                return ResourceManager.GetString("GIDS_csvExportFileMenuItem", resourceCulture);
            }
        }

        public static string GIDS_csvExportFileMenuItemToolTip {
            get {
                return ResourceManager.GetString("GIDS_csvExportFileMenuItemToolTip", resourceCulture);
            }
        }

        public static string GIDS_CTRL_CLICK_SELECT_FILES {
            get {
                return ResourceManager.GetString("GIDS_CTRL_CLICK_SELECT_FILES", resourceCulture);
            }
        }

        public static string GIDS_current {
            get {
                return ResourceManager.GetString("GIDS_current", resourceCulture);
            }
        }

        public static string GIDS_currentUser {
            get {
                return ResourceManager.GetString("GIDS_currentUser", resourceCulture);
            }
        }

        public static string GIDS_dailyTimer {
            get {
                return ResourceManager.GetString("GIDS_dailyTimer", resourceCulture);
            }
        }

        public static string GIDS_dailyTimerMerge {
            get {
                return ResourceManager.GetString("GIDS_dailyTimerMerge", resourceCulture);
            }
        }

        public static string GIDS_DARK_COLOR_SCHEME {
            get {
                return ResourceManager.GetString("GIDS_DARK_COLOR_SCHEME", resourceCulture);
            }
        }

        public static string GIDS_DARK_COLORTHEME_TOOLTIP {
            get {
                return ResourceManager.GetString("GIDS_DARK_COLORTHEME_TOOLTIP", resourceCulture);
            }
        }

        public static string GIDS_DATA_WILL_BE_ENCRYPTED_USING_SELF_SIGNED {
            get {
                return ResourceManager.GetString("GIDS_DATA_WILL_BE_ENCRYPTED_USING_SELF_SIGNED", resourceCulture);
            }
        }

        public static string GIDS_dataBelowMayBeSorted {
            get {
                return ResourceManager.GetString("GIDS_dataBelowMayBeSorted", resourceCulture);
            }
        }

        public static string GIDS_DataEnd {
            get {
                return ResourceManager.GetString("GIDS_DataEnd", resourceCulture);
            }
        }

        public static string GIDS_dataManager {
            get {
                return ResourceManager.GetString("GIDS_dataManager", resourceCulture);
            }
        }

        public static string GIDS_DataStart {
            get {
                return ResourceManager.GetString("GIDS_DataStart", resourceCulture);
            }
        }

        public static string GIDS_date {
            get {
                return ResourceManager.GetString("GIDS_date", resourceCulture);
            }
        }

        public static string GIDS_dateFormat {
            get {
                return ResourceManager.GetString("GIDS_dateFormat", resourceCulture);
            }
        }

        public static string GIDS_dateTime {
            get {
                return ResourceManager.GetString("GIDS_dateTime", resourceCulture);
            }
        }

        public static string GIDS_dateTimeFormatString {
            get {
                return ResourceManager.GetString("GIDS_dateTimeFormatString", resourceCulture);
            }
        }

        public static string GIDS_DAYS {
            get {
                return ResourceManager.GetString("GIDS_DAYS", resourceCulture);
            }
        }

        public static string GIDS_db {
            get {
                return ResourceManager.GetString("GIDS_db", resourceCulture);
            }
        }

        public static string GIDS_dBA {
            get {
                return ResourceManager.GetString("GIDS_dBA", resourceCulture);
            }
        }

        public static string GIDS_dBReference {
            get {
                return ResourceManager.GetString("GIDS_dBReference", resourceCulture);
            }
        }

        public static string GIDS_decay {
            get {
                return ResourceManager.GetString("GIDS_decay", resourceCulture);
            }
        }

        public static string GIDS_decayCount {
            get {
                return ResourceManager.GetString("GIDS_decayCount", resourceCulture);
            }
        }

        public static string GIDS_decayNum {
            get {
                return ResourceManager.GetString("GIDS_decayNum", resourceCulture);
            }
        }

        public static string GIDS_decays {
            get {
                return ResourceManager.GetString("GIDS_decays", resourceCulture);
            }
        }

        public static string GIDS_decaysPerPosition {
            get {
                return ResourceManager.GetString("GIDS_decaysPerPosition", resourceCulture);
            }
        }

        public static string GIDS_decaysUsedInEnsemble {
            get {
                return ResourceManager.GetString("GIDS_decaysUsedInEnsemble", resourceCulture);
            }
        }

        public static string GIDS_decimal {
            get {
                return ResourceManager.GetString("GIDS_decimal", resourceCulture);
            }
        }

        public static string GIDS_decimalCharacter {
            get {
                return ResourceManager.GetString("GIDS_decimalCharacter", resourceCulture);
            }
        }

        public static string GIDS_DecimalSeparator {
            get {
                return ResourceManager.GetString("GIDS_DecimalSeparator", resourceCulture);
            }
        }

        public static string GIDS_decrypting {
            get {
                return ResourceManager.GetString("GIDS_decrypting", resourceCulture);
            }
        }

        public static string GIDS_defaultAudioFileName {
            get {
                return ResourceManager.GetString("GIDS_defaultAudioFileName", resourceCulture);
            }
        }

        public static string GIDS_defaultExportOutputPath {
            get {
                return ResourceManager.GetString("GIDS_defaultExportOutputPath", resourceCulture);
            }
        }

        public static string GIDS_defaultInputPathLdbinFiles {
            get {
                return ResourceManager.GetString("GIDS_defaultInputPathLdbinFiles", resourceCulture);
            }
        }

        public static string GIDS_defaultLdbinFileName {
            get {
                return ResourceManager.GetString("GIDS_defaultLdbinFileName", resourceCulture);
            }
        }

        public static string GIDS_defaultLdbinFileNameTooltip {
            get {
                return ResourceManager.GetString("GIDS_defaultLdbinFileNameTooltip", resourceCulture);
            }
        }

        public static string GIDS_defaultSrExportFileNameTooltip {
            get {
                return ResourceManager.GetString("GIDS_defaultSrExportFileNameTooltip", resourceCulture);
            }
        }

        public static string GIDS_degrees {
            get {
                return ResourceManager.GetString("GIDS_degrees", resourceCulture);
            }
        }

        public static string GIDS_delete {
            get {
                return ResourceManager.GetString("GIDS_delete", resourceCulture);
            }
        }

        public static string GIDS_DELETE_ALL {
            get {
                return ResourceManager.GetString("GIDS_DELETE_ALL", resourceCulture);
            }
        }

        public static string GIDS_Delete_All_Files {
            get {
                return ResourceManager.GetString("GIDS_Delete_All_Files", resourceCulture);
            }
        }

        public static string GIDS_DELETE_FILES {
            get {
                return ResourceManager.GetString("GIDS_DELETE_FILES", resourceCulture);
            }
        }

        public static string GIDS_DELETE_SUCCESSFULLY_DOWNLOADED_FILES {
            get {
                return ResourceManager.GetString("GIDS_DELETE_SUCCESSFULLY_DOWNLOADED_FILES", resourceCulture);
            }
        }

        public static string GIDS_deleteFilesFolders {
            get {
                return ResourceManager.GetString("GIDS_deleteFilesFolders", resourceCulture);
            }
        }

        public static string GIDS_deprecationNotice {
            get {
                return ResourceManager.GetString("GIDS_deprecationNotice", resourceCulture);
            }
        }

        public static string GIDS_description {
            get {
                return ResourceManager.GetString("GIDS_description", resourceCulture);
            }
        }

        public static string GIDS_DESELECT_ALL {
            get {
                return ResourceManager.GetString("GIDS_DESELECT_ALL", resourceCulture);
            }
        }

        public static string GIDS_DetailsUsedToCalculateGrade {
            get {
                return ResourceManager.GetString("GIDS_DetailsUsedToCalculateGrade", resourceCulture);
            }
        }

        public static string GIDS_detected {
            get {
                return ResourceManager.GetString("GIDS_detected", resourceCulture);
            }
        }

        public static string GIDS_DetectedLDWifi {
            get {
                return ResourceManager.GetString("GIDS_DetectedLDWifi", resourceCulture);
            }
        }

        public static string GIDS_detector {
            get {
                return ResourceManager.GetString("GIDS_detector", resourceCulture);
            }
        }

        public static string GIDS_DEV_SPEC_EXC {
            get {
                return ResourceManager.GetString("GIDS_DEV_SPEC_EXC", resourceCulture);
            }
        }

        public static string GIDS_deviation {
            get {
                return ResourceManager.GetString("GIDS_deviation", resourceCulture);
            }
        }

        public static string GIDS_DeviationCalLvl {
            get {
                return ResourceManager.GetString("GIDS_DeviationCalLvl", resourceCulture);
            }
        }

        public static string GIDS_DeviceName {
            get {
                return ResourceManager.GetString("GIDS_DeviceName", resourceCulture);
            }
        }

        public static string GIDS_dewPointMax {
            get {
                return ResourceManager.GetString("GIDS_dewPointMax", resourceCulture);
            }
        }

        public static string GIDS_dewPointMin {
            get {
                return ResourceManager.GetString("GIDS_dewPointMin", resourceCulture);
            }
        }

        public static string GIDS_DisableAutoDownload {
            get {
                return ResourceManager.GetString("GIDS_DisableAutoDownload", resourceCulture);
            }
        }

        public static string GIDS_disabled {
            get {
                return ResourceManager.GetString("GIDS_disabled", resourceCulture);
            }
        }

        public static string GIDS_disableNF30Option {
            get {
                return ResourceManager.GetString("GIDS_disableNF30Option", resourceCulture);
            }
        }

        public static string GIDS_DISCONNECT {
            get {
                return ResourceManager.GetString("GIDS_DISCONNECT", resourceCulture);
            }
        }

        public static string GIDS_DISCONNECT_FROM {
            get {
                return ResourceManager.GetString("GIDS_DISCONNECT_FROM", resourceCulture);
            }
        }

        public static string GIDS_discoverMeters {
            get {
                return ResourceManager.GetString("GIDS_discoverMeters", resourceCulture);
            }
        }

        public static string GIDS_discoverMetersTooltip {
            get {
                return ResourceManager.GetString("GIDS_discoverMetersTooltip", resourceCulture);
            }
        }

        public static string GIDS_DISPLAY_LIMIT_LINE {
            get {
                return ResourceManager.GetString("GIDS_DISPLAY_LIMIT_LINE", resourceCulture);
            }
        }

        public static string GIDS_DISPLAY_RECORDS {
            get {
                return ResourceManager.GetString("GIDS_DISPLAY_RECORDS", resourceCulture);
            }
        }

        public static string GIDS_DISPLAYED_METRIC_BLURB {
            get {
                return ResourceManager.GetString("GIDS_DISPLAYED_METRIC_BLURB", resourceCulture);
            }
        }

        public static string GIDS_DISPLAYED_METRIC_DOSE {
            get {
                return ResourceManager.GetString("GIDS_DISPLAYED_METRIC_DOSE", resourceCulture);
            }
        }

        public static string GIDS_DISPLAYED_METRIC_FFT {
            get {
                return ResourceManager.GetString("GIDS_DISPLAYED_METRIC_FFT", resourceCulture);
            }
        }

        public static string GIDS_DISPLAYED_METRIC_HA {
            get {
                return ResourceManager.GetString("GIDS_DISPLAYED_METRIC_HA", resourceCulture);
            }
        }

        public static string GIDS_DISPLAYED_METRIC_RA {
            get {
                return ResourceManager.GetString("GIDS_DISPLAYED_METRIC_RA", resourceCulture);
            }
        }

        public static string GIDS_DISPLAYED_METRIC_SLM {
            get {
                return ResourceManager.GetString("GIDS_DISPLAYED_METRIC_SLM", resourceCulture);
            }
        }

        public static string GIDS_DISPLAYED_METRIC_VIB {
            get {
                return ResourceManager.GetString("GIDS_DISPLAYED_METRIC_VIB", resourceCulture);
            }
        }

        public static string GIDS_DISPLAYED_METRIC_WB {
            get {
                return ResourceManager.GetString("GIDS_DISPLAYED_METRIC_WB", resourceCulture);
            }
        }

        public static string GIDS_DISPLAYED_METRIC_X21 {
            get {
                return ResourceManager.GetString("GIDS_DISPLAYED_METRIC_X21", resourceCulture);
            }
        }

        public static string GIDS_DL_PROGRESS_ALL_FILES {
            get {
                return ResourceManager.GetString("GIDS_DL_PROGRESS_ALL_FILES", resourceCulture);
            }
        }

        public static string GIDS_DONT_HAVE_PERMISSIONS {
            get {
                return ResourceManager.GetString("GIDS_DONT_HAVE_PERMISSIONS", resourceCulture);
            }
        }

        public static string GIDS_dontShowAgain {
            get {
                return ResourceManager.GetString("GIDS_dontShowAgain", resourceCulture);
            }
        }

        public static string GIDS_dose {
            get {
                return ResourceManager.GetString("GIDS_dose", resourceCulture);
            }
        }

        public static string GIDS_Dose1ConfigSelect {
            get {
                return ResourceManager.GetString("GIDS_Dose1ConfigSelect", resourceCulture);
            }
        }

        public static string GIDS_Dose1CritLevel {
            get {
                return ResourceManager.GetString("GIDS_Dose1CritLevel", resourceCulture);
            }
        }

        public static string GIDS_Dose1CritTime {
            get {
                return ResourceManager.GetString("GIDS_Dose1CritTime", resourceCulture);
            }
        }

        public static string GIDS_Dose1Enable {
            get {
                return ResourceManager.GetString("GIDS_Dose1Enable", resourceCulture);
            }
        }

        public static string GIDS_Dose1ExchRate {
            get {
                return ResourceManager.GetString("GIDS_Dose1ExchRate", resourceCulture);
            }
        }

        public static string GIDS_Dose1FreqWeight {
            get {
                return ResourceManager.GetString("GIDS_Dose1FreqWeight", resourceCulture);
            }
        }

        public static string GIDS_Dose1Mode {
            get {
                return ResourceManager.GetString("GIDS_Dose1Mode", resourceCulture);
            }
        }

        public static string GIDS_Dose1PeakWeight {
            get {
                return ResourceManager.GetString("GIDS_Dose1PeakWeight", resourceCulture);
            }
        }

        public static string GIDS_Dose1ShiftTime {
            get {
                return ResourceManager.GetString("GIDS_Dose1ShiftTime", resourceCulture);
            }
        }

        public static string GIDS_Dose1ThreshEnable {
            get {
                return ResourceManager.GetString("GIDS_Dose1ThreshEnable", resourceCulture);
            }
        }

        public static string GIDS_Dose1ThreshLevel {
            get {
                return ResourceManager.GetString("GIDS_Dose1ThreshLevel", resourceCulture);
            }
        }

        public static string GIDS_Dose1TimeWeight {
            get {
                return ResourceManager.GetString("GIDS_Dose1TimeWeight", resourceCulture);
            }
        }

        public static string GIDS_Dose1Title {
            get {
                return ResourceManager.GetString("GIDS_Dose1Title", resourceCulture);
            }
        }

        public static string GIDS_Dose2ConfigSelect {
            get {
                return ResourceManager.GetString("GIDS_Dose2ConfigSelect", resourceCulture);
            }
        }

        public static string GIDS_Dose2CritLevel {
            get {
                return ResourceManager.GetString("GIDS_Dose2CritLevel", resourceCulture);
            }
        }

        public static string GIDS_Dose2CritTime {
            get {
                return ResourceManager.GetString("GIDS_Dose2CritTime", resourceCulture);
            }
        }

        public static string GIDS_Dose2Enable {
            get {
                return ResourceManager.GetString("GIDS_Dose2Enable", resourceCulture);
            }
        }

        public static string GIDS_Dose2ExchRate {
            get {
                return ResourceManager.GetString("GIDS_Dose2ExchRate", resourceCulture);
            }
        }

        public static string GIDS_Dose2FreqWeight {
            get {
                return ResourceManager.GetString("GIDS_Dose2FreqWeight", resourceCulture);
            }
        }

        public static string GIDS_Dose2Mode {
            get {
                return ResourceManager.GetString("GIDS_Dose2Mode", resourceCulture);
            }
        }

        public static string GIDS_Dose2PeakWeight {
            get {
                return ResourceManager.GetString("GIDS_Dose2PeakWeight", resourceCulture);
            }
        }

        public static string GIDS_Dose2ShiftTime {
            get {
                return ResourceManager.GetString("GIDS_Dose2ShiftTime", resourceCulture);
            }
        }

        public static string GIDS_Dose2ThreshEnable {
            get {
                return ResourceManager.GetString("GIDS_Dose2ThreshEnable", resourceCulture);
            }
        }

        public static string GIDS_Dose2ThreshLevel {
            get {
                return ResourceManager.GetString("GIDS_Dose2ThreshLevel", resourceCulture);
            }
        }

        public static string GIDS_Dose2TimeWeight {
            get {
                return ResourceManager.GetString("GIDS_Dose2TimeWeight", resourceCulture);
            }
        }

        public static string GIDS_Dose2Title {
            get {
                return ResourceManager.GetString("GIDS_Dose2Title", resourceCulture);
            }
        }

        public static string GIDS_Dose3ConfigSelect {
            get {
                return ResourceManager.GetString("GIDS_Dose3ConfigSelect", resourceCulture);
            }
        }

        public static string GIDS_Dose3CritLevel {
            get {
                return ResourceManager.GetString("GIDS_Dose3CritLevel", resourceCulture);
            }
        }

        public static string GIDS_Dose3CritTime {
            get {
                return ResourceManager.GetString("GIDS_Dose3CritTime", resourceCulture);
            }
        }

        public static string GIDS_Dose3Enable {
            get {
                return ResourceManager.GetString("GIDS_Dose3Enable", resourceCulture);
            }
        }

        public static string GIDS_Dose3ExchRate {
            get {
                return ResourceManager.GetString("GIDS_Dose3ExchRate", resourceCulture);
            }
        }

        public static string GIDS_Dose3FreqWeight {
            get {
                return ResourceManager.GetString("GIDS_Dose3FreqWeight", resourceCulture);
            }
        }

        public static string GIDS_Dose3Mode {
            get {
                return ResourceManager.GetString("GIDS_Dose3Mode", resourceCulture);
            }
        }

        public static string GIDS_Dose3PeakWeight {
            get {
                return ResourceManager.GetString("GIDS_Dose3PeakWeight", resourceCulture);
            }
        }

        public static string GIDS_Dose3ShiftTime {
            get {
                return ResourceManager.GetString("GIDS_Dose3ShiftTime", resourceCulture);
            }
        }

        public static string GIDS_Dose3ThreshEnable {
            get {
                return ResourceManager.GetString("GIDS_Dose3ThreshEnable", resourceCulture);
            }
        }
    }
}
