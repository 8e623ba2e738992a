namespace BrireTo.SDK.MimeMex.Properties {
    using System.CodeDom.Compiler;
    
    
    public partial class Resources {
        
        public static string GIDS_GraphWarningTakingTooLong {
            get {
                return ResourceManager.GetString("GIDS_GraphWarningTakingTooLong", resourceCulture);
            }
        }
        
        public static string GIDS_groupMetrics {
            get {
                return ResourceManager.GetString("GIDS_groupMetrics", resourceCulture);
            }
        }
        
        public static string GIDS_groupMetricsInFixedColumns {
            get {
                return ResourceManager.GetString("GIDS_groupMetricsInFixedColumns", resourceCulture);
            }
        }
        
        public static string GIDS_groupMetricsInFixedColumnsNote {
            get {
                return ResourceManager.GetString("GIDS_groupMetricsInFixedColumnsNote", resourceCulture);
            }
        }
        
        public static string GIDS_groupMetricsInFixedColumnsTooltip {
            get {
                return ResourceManager.GetString("GIDS_groupMetricsInFixedColumnsTooltip", resourceCulture);
            }
        }
        
        public static string GIDS_guest {
            get {
                return ResourceManager.GetString("GIDS_guest", resourceCulture);
            }
        }
        
        public static string GIDS_GUI_RENDER_OPTIONS {
            get {
                return ResourceManager.GetString("GIDS_GUI_RENDER_OPTIONS", resourceCulture);
            }
        }
        
        public static string GIDS_gustDir {
            get {
                return ResourceManager.GetString("GIDS_gustDir", resourceCulture);
            }
        }
        
        public static string GIDS_gustDir_abbrev {
            get {
                return ResourceManager.GetString("GIDS_gustDir_abbrev", resourceCulture);
            }
        }
        
        public static string GIDS_gustSpeed {
            get {
                return ResourceManager.GetString("GIDS_gustSpeed", resourceCulture);
            }
        }
        
        public static string GIDS_gustSpeed_abbrev {
            get {
                return ResourceManager.GetString("GIDS_gustSpeed_abbrev", resourceCulture);
            }
        }
        
        public static string GIDS_hailAccum_abbrev {
            get {
                return ResourceManager.GetString("GIDS_hailAccum_abbrev", resourceCulture);
            }
        }
        
        public static string GIDS_hailAccumulation {
            get {
                return ResourceManager.GetString("GIDS_hailAccumulation", resourceCulture);
            }
        }
        
        public static string GIDS_hailDuration {
            get {
                return ResourceManager.GetString("GIDS_hailDuration", resourceCulture);
            }
        }
        
        public static string GIDS_hailDuration_abbrev {
            get {
                return ResourceManager.GetString("GIDS_hailDuration_abbrev", resourceCulture);
            }
        }
        
        public static string GIDS_hailMaxIntensity {
            get {
                return ResourceManager.GetString("GIDS_hailMaxIntensity", resourceCulture);
            }
        }
        
        public static string GIDS_hailMaxRate {
            get {
                return ResourceManager.GetString("GIDS_hailMaxRate", resourceCulture);
            }
        }
        
        public static string GIDS_hardwareVersion {
            get {
                return ResourceManager.GetString("GIDS_hardwareVersion", resourceCulture);
            }
        }
        
        public static string GIDS_harmonicDistortion {
            get {
                return ResourceManager.GetString("GIDS_harmonicDistortion", resourceCulture);
            }
        }
        
        public static string GIDS_haveDownloadedMyDataFiles {
            get {
                return ResourceManager.GetString("GIDS_haveDownloadedMyDataFiles", resourceCulture);
            }
        }
        
        public static string GIDS_HDR_DELETE_FILES {
            get {
                return ResourceManager.GetString("GIDS_HDR_DELETE_FILES", resourceCulture);
            }
        }
        
        public static string GIDS_HDR_EXISTING_FILES_NOT_MOVED {
            get {
                return ResourceManager.GetString("GIDS_HDR_EXISTING_FILES_NOT_MOVED", resourceCulture);
            }
        }
        
        public static string GIDS_headerTextTooltip {
            get {
                return ResourceManager.GetString("GIDS_headerTextTooltip", resourceCulture);
            }
        }
        
        public static string GIDS_helpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_helpMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_helpPanel {
            get {
                return ResourceManager.GetString("GIDS_helpPanel", resourceCulture);
            }
        }
        
        public static string GIDS_HIDDEN {
            get {
                return ResourceManager.GetString("GIDS_HIDDEN", resourceCulture);
            }
        }
        
        public static string GIDS_hide {
            get {
                return ResourceManager.GetString("GIDS_hide", resourceCulture);
            }
        }
        
        public static string GIDS_hideMeter {
            get {
                return ResourceManager.GetString("GIDS_hideMeter", resourceCulture);
            }
        }
        
        public static string GIDS_HideMeterTooltip {
            get {
                return ResourceManager.GetString("GIDS_HideMeterTooltip", resourceCulture);
            }
        }
        
        public static string GIDS_high {
            get {
                return ResourceManager.GetString("GIDS_high", resourceCulture);
            }
        }
        
        public static string GIDS_Hint {
            get {
                return ResourceManager.GetString("GIDS_Hint", resourceCulture);
            }
        }
        
        public static string GIDS_HLD_NO_ERROR_CODE {
            get {
                return ResourceManager.GetString("GIDS_HLD_NO_ERROR_CODE", resourceCulture);
            }
        }
        
        public static string GIDS_HostHint {
            get {
                return ResourceManager.GetString("GIDS_HostHint", resourceCulture);
            }
        }
        
        public static string GIDS_hostIpAddress {
            get {
                return ResourceManager.GetString("GIDS_hostIpAddress", resourceCulture);
            }
        }
        
        public static string GIDS_hostsFileImported {
            get {
                return ResourceManager.GetString("GIDS_hostsFileImported", resourceCulture);
            }
        }
        
        public static string GIDS_hostsFileImportFailed {
            get {
                return ResourceManager.GetString("GIDS_hostsFileImportFailed", resourceCulture);
            }
        }
        
        public static string GIDS_hostsFileInvalid {
            get {
                return ResourceManager.GetString("GIDS_hostsFileInvalid", resourceCulture);
            }
        }
        
        public static string GIDS_HOURS {
            get {
                return ResourceManager.GetString("GIDS_HOURS", resourceCulture);
            }
        }
        
        public static string GIDS_HumidAvg {
            get {
                return ResourceManager.GetString("GIDS_HumidAvg", resourceCulture);
            }
        }
        
        public static string GIDS_humidity {
            get {
                return ResourceManager.GetString("GIDS_humidity", resourceCulture);
            }
        }
        
        public static string GIDS_HumidMax {
            get {
                return ResourceManager.GetString("GIDS_HumidMax", resourceCulture);
            }
        }
        
        public static string GIDS_HumidMin {
            get {
                return ResourceManager.GetString("GIDS_HumidMin", resourceCulture);
            }
        }
        
        public static string GIDS_HVM_ERROR_TRANSLATING_FILE {
            get {
                return ResourceManager.GetString("GIDS_HVM_ERROR_TRANSLATING_FILE", resourceCulture);
            }
        }
        
        public static string GIDS_HVM_LICENSE_ALREADY_INSTALLED {
            get {
                return ResourceManager.GetString("GIDS_HVM_LICENSE_ALREADY_INSTALLED", resourceCulture);
            }
        }
        
        public static string GIDS_HVM_UPGRADE_PRE_467 {
            get {
                return ResourceManager.GetString("GIDS_HVM_UPGRADE_PRE_467", resourceCulture);
            }
        }
        
        public static string GIDS_HVM100 {
            get {
                return ResourceManager.GetString("GIDS_HVM100", resourceCulture);
            }
        }
        
        public static string GIDS_HVM100_UPGRADE_MSG {
            get {
                return ResourceManager.GetString("GIDS_HVM100_UPGRADE_MSG", resourceCulture);
            }
        }
        
        public static string GIDS_HVM100ManualsHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_HVM100ManualsHelpMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_HVM100RelHist {
            get {
                return ResourceManager.GetString("GIDS_HVM100RelHist", resourceCulture);
            }
        }
        
        public static string GIDS_hvm100SupportEnding {
            get {
                return ResourceManager.GetString("GIDS_hvm100SupportEnding", resourceCulture);
            }
        }
        
        public static string GIDS_HVM200 {
            get {
                return ResourceManager.GetString("GIDS_HVM200", resourceCulture);
            }
        }
        
        public static string GIDS_HVM200ManualsHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_HVM200ManualsHelpMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_hvm200MeasurementInterrupted {
            get {
                return ResourceManager.GetString("GIDS_hvm200MeasurementInterrupted", resourceCulture);
            }
        }
        
        public static string GIDS_HVM200RelHist {
            get {
                return ResourceManager.GetString("GIDS_HVM200RelHist", resourceCulture);
            }
        }
        
        public static string GIDS_hvm2IsAlreadyJson {
            get {
                return ResourceManager.GetString("GIDS_hvm2IsAlreadyJson", resourceCulture);
            }
        }
        
        public static string GIDS_hvmLicenseClick {
            get {
                return ResourceManager.GetString("GIDS_hvmLicenseClick", resourceCulture);
            }
        }
        
        public static string GIDS_hvmLicenseNotValid {
            get {
                return ResourceManager.GetString("GIDS_hvmLicenseNotValid", resourceCulture);
            }
        }
        
        public static string GIDS_hvmLicenseRequired {
            get {
                return ResourceManager.GetString("GIDS_hvmLicenseRequired", resourceCulture);
            }
        }
        
        public static string GIDS_hvmLicenseWarning {
            get {
                return ResourceManager.GetString("GIDS_hvmLicenseWarning", resourceCulture);
            }
        }
        
        public static string GIDS_hvmProgrammerNotFound {
            get {
                return ResourceManager.GetString("GIDS_hvmProgrammerNotFound", resourceCulture);
            }
        }
        
        public static string GIDS_IMAGE_FILES_MISSING {
            get {
                return ResourceManager.GetString("GIDS_IMAGE_FILES_MISSING", resourceCulture);
            }
        }
        
        public static string GIDS_Import {
            get {
                return ResourceManager.GetString("GIDS_Import", resourceCulture);
            }
        }
        
        public static string GIDS_IMPORT_FILE_FAILED {
            get {
                return ResourceManager.GetString("GIDS_IMPORT_FILE_FAILED", resourceCulture);
            }
        }
        
        public static string GIDS_IMPORT_INTO_WHICH {
            get {
                return ResourceManager.GetString("GIDS_IMPORT_INTO_WHICH", resourceCulture);
            }
        }
        
        public static string GIDS_IMPORT_PROPERTY_FILE {
            get {
                return ResourceManager.GetString("GIDS_IMPORT_PROPERTY_FILE", resourceCulture);
            }
        }
        
        public static string GIDS_IMPORT_SELECT_FOLDER {
            get {
                return ResourceManager.GetString("GIDS_IMPORT_SELECT_FOLDER", resourceCulture);
            }
        }
        
        public static string GIDS_importFileMenuItem {
            get {
                return ResourceManager.GetString("GIDS_importFileMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_importHostNames {
            get {
                return ResourceManager.GetString("GIDS_importHostNames", resourceCulture);
            }
        }
        
        public static string GIDS_importHostsFileIntoTable {
            get {
                return ResourceManager.GetString("GIDS_importHostsFileIntoTable", resourceCulture);
            }
        }
        
        public static string GIDS_IMPORTING_NAME {
            get {
                return ResourceManager.GetString("GIDS_IMPORTING_NAME", resourceCulture);
            }
        }
        
        public static string GIDS_ImportLegacyAuditDatabase {
            get {
                return ResourceManager.GetString("GIDS_ImportLegacyAuditDatabase", resourceCulture);
            }
        }
        
        public static string GIDS_importPropertyFileFileMenuItem {
            get {
                return ResourceManager.GetString("GIDS_importPropertyFileFileMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_importPropertyFileTooltip {
            get {
                return ResourceManager.GetString("GIDS_importPropertyFileTooltip", resourceCulture);
            }
        }
        
        public static string GIDS_impulse {
            get {
                return ResourceManager.GetString("GIDS_impulse", resourceCulture);
            }
        }
        
        public static string GIDS_IncludeOBASpectrograms {
            get {
                return ResourceManager.GetString("GIDS_IncludeOBASpectrograms", resourceCulture);
            }
        }
        
        public static string GIDS_IncompatibleFirmwareFile {
            get {
                return ResourceManager.GetString("GIDS_IncompatibleFirmwareFile", resourceCulture);
            }
        }
        
        public static string GIDS_INCORRECT_PASSWORD_ERR {
            get {
                return ResourceManager.GetString("GIDS_INCORRECT_PASSWORD_ERR", resourceCulture);
            }
        }
        
        public static string GIDS_incorrectFolders {
            get {
                return ResourceManager.GetString("GIDS_incorrectFolders", resourceCulture);
            }
        }
        
        public static string GIDS_INFO {
            get {
                return ResourceManager.GetString("GIDS_INFO", resourceCulture);
            }
        }
        
        public static string GIDS_infoIconTooltip {
            get {
                return ResourceManager.GetString("GIDS_infoIconTooltip", resourceCulture);
            }
        }
        
        public static string GIDS_insertComment {
            get {
                return ResourceManager.GetString("GIDS_insertComment", resourceCulture);
            }
        }
        
        public static string GIDS_INSTALL_LICENSES {
            get {
                return ResourceManager.GetString("GIDS_INSTALL_LICENSES", resourceCulture);
            }
        }
        
        public static string GIDS_install377B02Microphone {
            get {
                return ResourceManager.GetString("GIDS_install377B02Microphone", resourceCulture);
            }
        }
        
        public static string GIDS_installPRM2103OrPRM831Preamp {
            get {
                return ResourceManager.GetString("GIDS_installPRM2103OrPRM831Preamp", resourceCulture);
            }
        }
        
        public static string GIDS_installPtbCertifiedFirmware {
            get {
                return ResourceManager.GetString("GIDS_installPtbCertifiedFirmware", resourceCulture);
            }
        }
        
        public static string GIDS_INSTRUMENT {
            get {
                return ResourceManager.GetString("GIDS_INSTRUMENT", resourceCulture);
            }
        }
        
        public static string GIDS_INSTRUMENT_MUST_BE_STOPPED {
            get {
                return ResourceManager.GetString("GIDS_INSTRUMENT_MUST_BE_STOPPED", resourceCulture);
            }
        }
        
        public static string GIDS_INSTRUMENT_MUST_BE_STOPPED_INTET {
            get {
                return ResourceManager.GetString("GIDS_INSTRUMENT_MUST_BE_STOPPED_INTET", resourceCulture);
            }
        }
        
        public static string GIDS_INSTRUMENT_TIME {
            get {
                return ResourceManager.GetString("GIDS_INSTRUMENT_TIME", resourceCulture);
            }
        }
        
        public static string GIDS_INSTRUMENT_TIME_ZONE {
            get {
                return ResourceManager.GetString("GIDS_INSTRUMENT_TIME_ZONE", resourceCulture);
            }
        }
        
        public static string GIDS_instrumentDateAndTime {
            get {
                return ResourceManager.GetString("GIDS_instrumentDateAndTime", resourceCulture);
            }
        }
        
        public static string GIDS_instrumentIdentification {
            get {
                return ResourceManager.GetString("GIDS_instrumentIdentification", resourceCulture);
            }
        }
        
        public static string GIDS_insuffRegressionData {
            get {
                return ResourceManager.GetString("GIDS_insuffRegressionData", resourceCulture);
            }
        }
        
        public static string GIDS_INT_ET_PasswordHint {
            get {
                return ResourceManager.GetString("GIDS_INT_ET_PasswordHint", resourceCulture);
            }
        }
        
        public static string GIDS_INT_ET_UPGRADE {
            get {
                return ResourceManager.GetString("GIDS_INT_ET_UPGRADE", resourceCulture);
            }
        }
        
        public static string GIDS_integrationMethod {
            get {
                return ResourceManager.GetString("GIDS_integrationMethod", resourceCulture);
            }
        }
        
        public static string GIDS_InterchangableMeter {
            get {
                return ResourceManager.GetString("GIDS_InterchangableMeter", resourceCulture);
            }
        }
        
        public static string GIDS_InterchangableMeterTip {
            get {
                return ResourceManager.GetString("GIDS_InterchangableMeterTip", resourceCulture);
            }
        }
        
        public static string GIDS_internalOther {
            get {
                return ResourceManager.GetString("GIDS_internalOther", resourceCulture);
            }
        }
        
        public static string GIDS_internalTemperature {
            get {
                return ResourceManager.GetString("GIDS_internalTemperature", resourceCulture);
            }
        }
        
        public static string GIDS_InterruptedMethod {
            get {
                return ResourceManager.GetString("GIDS_InterruptedMethod", resourceCulture);
            }
        }
        
        public static string GIDS_intEt {
            get {
                return ResourceManager.GetString("GIDS_intEt", resourceCulture);
            }
        }
        
        public static string GIDS_INTET_FIRMWARE_VERSION {
            get {
                return ResourceManager.GetString("GIDS_INTET_FIRMWARE_VERSION", resourceCulture);
            }
        }
        
        public static string GIDS_INTET_FW_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("GIDS_INTET_FW_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string GIDS_INTET_HLD_NO_ERROR_CODE {
            get {
                return ResourceManager.GetString("GIDS_INTET_HLD_NO_ERROR_CODE", resourceCulture);
            }
        }
        
        public static string GIDS_intEtManualsHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_intEtManualsHelpMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_intEtRelHistManualsHelpMenuItem {
            get {
                return ResourceManager.GetString("GIDS_intEtRelHistManualsHelpMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_intEtUpdateYesNo {
            get {
                return ResourceManager.GetString("GIDS_intEtUpdateYesNo", resourceCulture);
            }
        }
        
        public static string GIDS_inTheFolder {
            get {
                return ResourceManager.GetString("GIDS_inTheFolder", resourceCulture);
            }
        }
        
        public static string GIDS_intTemp_abbrev {
            get {
                return ResourceManager.GetString("GIDS_intTemp_abbrev", resourceCulture);
            }
        }
        
        public static string GIDS_invalid {
            get {
                return ResourceManager.GetString("GIDS_invalid", resourceCulture);
            }
        }
        
        public static string GIDS_INVALID_ACTION {
            get {
                return ResourceManager.GetString("GIDS_INVALID_ACTION", resourceCulture);
            }
        }
        
        public static string GIDS_INVALID_FILENAME {
            get {
                return ResourceManager.GetString("GIDS_INVALID_FILENAME", resourceCulture);
            }
        }
        
        public static string GIDS_INVALID_IMPORT_FILE {
            get {
                return ResourceManager.GetString("GIDS_INVALID_IMPORT_FILE", resourceCulture);
            }
        }
        
        public static string GIDS_INVALID_IPADDRESS {
            get {
                return ResourceManager.GetString("GIDS_INVALID_IPADDRESS", resourceCulture);
            }
        }
        
        public static string GIDS_INVALID_NUMBER {
            get {
                return ResourceManager.GetString("GIDS_INVALID_NUMBER", resourceCulture);
            }
        }
        
        public static string GIDS_INVALID_PATH {
            get {
                return ResourceManager.GetString("GIDS_INVALID_PATH", resourceCulture);
            }
        }
        
        public static string GIDS_INVALID_PROPERTY_FILENAME {
            get {
                return ResourceManager.GetString("GIDS_INVALID_PROPERTY_FILENAME", resourceCulture);
            }
        }
        
        public static string GIDS_INVALID_STRING_IN_SETTINGS {
            get {
                return ResourceManager.GetString("GIDS_INVALID_STRING_IN_SETTINGS", resourceCulture);
            }
        }
        
        public static string GIDS_invalidCharacters {
            get {
                return ResourceManager.GetString("GIDS_invalidCharacters", resourceCulture);
            }
        }
        
        public static string GIDS_invalidCharactersHdr {
            get {
                return ResourceManager.GetString("GIDS_invalidCharactersHdr", resourceCulture);
            }
        }
        
        public static string GIDS_invalidDrop {
            get {
                return ResourceManager.GetString("GIDS_invalidDrop", resourceCulture);
            }
        }
        
        public static string GIDS_invalidEntry {
            get {
                return ResourceManager.GetString("GIDS_invalidEntry", resourceCulture);
            }
        }
        
        public static string GIDS_invalidFirmwareDowngrade {
            get {
                return ResourceManager.GetString("GIDS_invalidFirmwareDowngrade", resourceCulture);
            }
        }
        
        public static string GIDS_invalidValue {
            get {
                return ResourceManager.GetString("GIDS_invalidValue", resourceCulture);
            }
        }
        
        public static string GIDS_InvlaidFirmwareForSD2Flash {
            get {
                return ResourceManager.GetString("GIDS_InvlaidFirmwareForSD2Flash", resourceCulture);
            }
        }
        
        public static string GIDS_io {
            get {
                return ResourceManager.GetString("GIDS_io", resourceCulture);
            }
        }
        
        public static string GIDS_IPADDRESS {
            get {
                return ResourceManager.GetString("GIDS_IPADDRESS", resourceCulture);
            }
        }
        
        public static string GIDS_ipAddressOrHostName {
            get {
                return ResourceManager.GetString("GIDS_ipAddressOrHostName", resourceCulture);
            }
        }
        
        public static string GIDS_IPAndPort {
            get {
                return ResourceManager.GetString("GIDS_IPAndPort", resourceCulture);
            }
        }
        
        public static string GIDS_JOB_DESCRIPTION {
            get {
                return ResourceManager.GetString("GIDS_JOB_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string GIDS_json {
            get {
                return ResourceManager.GetString("GIDS_json", resourceCulture);
            }
        }
        
        public static string GIDS_JSON_DATA_ERROR {
            get {
                return ResourceManager.GetString("GIDS_JSON_DATA_ERROR", resourceCulture);
            }
        }
        
        public static string GIDS_keepMeter {
            get {
                return ResourceManager.GetString("GIDS_keepMeter", resourceCulture);
            }
        }
        
        public static string GIDS_key {
            get {
                return ResourceManager.GetString("GIDS_key", resourceCulture);
            }
        }
        
        public static string GIDS_kFactors {
            get {
                return ResourceManager.GetString("GIDS_kFactors", resourceCulture);
            }
        }
        
        public static string GIDS_Language {
            get {
                return ResourceManager.GetString("GIDS_Language", resourceCulture);
            }
        }
        
        public static string GIDS_languageToolsMenuItem {
            get {
                return ResourceManager.GetString("GIDS_languageToolsMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_LARGE_NUM_OF_FILES {
            get {
                return ResourceManager.GetString("GIDS_LARGE_NUM_OF_FILES", resourceCulture);
            }
        }
        
        public static string GIDS_LARGE_NUM_OF_RECORDS {
            get {
                return ResourceManager.GetString("GIDS_LARGE_NUM_OF_RECORDS", resourceCulture);
            }
        }
        
        public static string GIDS_LARGER {
            get {
                return ResourceManager.GetString("GIDS_LARGER", resourceCulture);
            }
        }
        
        public static string GIDS_last {
            get {
                return ResourceManager.GetString("GIDS_last", resourceCulture);
            }
        }
        
        public static string GIDS_LAST_CERTIFIED {
            get {
                return ResourceManager.GetString("GIDS_LAST_CERTIFIED", resourceCulture);
            }
        }
        
        public static string GIDS_lastCalibration {
            get {
                return ResourceManager.GetString("GIDS_lastCalibration", resourceCulture);
            }
        }
        
        public static string GIDS_LASTCONNECTED {
            get {
                return ResourceManager.GetString("GIDS_LASTCONNECTED", resourceCulture);
            }
        }
        
        public static string GIDS_lastSerialNumber {
            get {
                return ResourceManager.GetString("GIDS_lastSerialNumber", resourceCulture);
            }
        }
        
        public static string GIDS_latitude {
            get {
                return ResourceManager.GetString("GIDS_latitude", resourceCulture);
            }
        }
        
        public static string GIDS_LDAtlasSettings {
            get {
                return ResourceManager.GetString("GIDS_LDAtlasSettings", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileHadParseError {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileHadParseError", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendConnectionName {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendConnectionName", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendConnectionNameToolTip {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendConnectionNameToolTip", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendDateTimeToolTip {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendDateTimeToolTip", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendDay {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendDay", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendFileName {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendFileName", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendFileNameToolTip {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendFileNameToolTip", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendHours {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendHours", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendIncDigit {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendIncDigit", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendIncDigitToolTip {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendIncDigitToolTip", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendInstMode {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendInstMode", resourceCulture);
            }
        }
        
        public static string GIDS_ldbinFileLegendInstModeToolTip {
            get {
                return ResourceManager.GetString("GIDS_ldbinFileLegendInstModeToolTip", resourceCulture);
            }
        }
    }
}
