namespace BrireTo.SDK.MimeMex.Properties {
    public partial class Resources {
        
        public static string GIDS_SOUND_RECORD {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SOUND_RECORD", resourceCulture);
            }
        }
        
        public static string GIDS_SOUND_RECORDS {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SOUND_RECORDS", resourceCulture);
            }
        }
        
        public static string GIDS_SoundExpertLxT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SoundExpertLxT", resourceCulture);
            }
        }
        
        public static string GIDS_soundRecordEventPeriod {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_soundRecordEventPeriod", resourceCulture);
            }
        }
        
        public static string GIDS_soundRecordMinimumInterval {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_soundRecordMinimumInterval", resourceCulture);
            }
        }
        
        public static string GIDS_soundRecordNumber {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_soundRecordNumber", resourceCulture);
            }
        }
        
        public static string GIDS_soundRecordPreEventPeriod {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_soundRecordPreEventPeriod", resourceCulture);
            }
        }
        
        public static string GIDS_soundRecordTriggerLevel {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_soundRecordTriggerLevel", resourceCulture);
            }
        }
        
        public static string GIDS_soundRecordTriggerSource {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_soundRecordTriggerSource", resourceCulture);
            }
        }
        
        public static string GIDS_soundRecordType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_soundRecordType", resourceCulture);
            }
        }
        
        public static string GIDS_SoundTrackLxT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SoundTrackLxT", resourceCulture);
            }
        }
        
        public static string GIDS_SourceMicCombo {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SourceMicCombo", resourceCulture);
            }
        }
        
        public static string GIDS_SourcePositions {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SourcePositions", resourceCulture);
            }
        }
        
        public static string GIDS_spartanDosimeter {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_spartanDosimeter", resourceCulture);
            }
        }
        
        public static string GIDS_SpartanManualsHelpMenuItem {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SpartanManualsHelpMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_SpartanRelHistManualsHelpMenuItem {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SpartanRelHistManualsHelpMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_spartansMustBeClosed {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_spartansMustBeClosed", resourceCulture);
            }
        }
        
        public static string GIDS_spartanUpgradeStatus {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_spartanUpgradeStatus", resourceCulture);
            }
        }
        
        public static string GIDS_spectraData {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_spectraData", resourceCulture);
            }
        }
        
        public static string GIDS_spectralStatistics {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_spectralStatistics", resourceCulture);
            }
        }
        
        public static string GIDS_spectraView {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_spectraView", resourceCulture);
            }
        }
        
        public static string GIDS_SPECTROGRAM_AUTOSCALE {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPECTROGRAM_AUTOSCALE", resourceCulture);
            }
        }
        
        public static string GIDS_SPECTROGRAM_MANUALSCALE {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPECTROGRAM_MANUALSCALE", resourceCulture);
            }
        }
        
        public static string GIDS_SPECTROGRAM_SCALING {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPECTROGRAM_SCALING", resourceCulture);
            }
        }
        
        public static string GIDS_SPECTROGRAM_SCALING_TOOLTIP_AUTO {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPECTROGRAM_SCALING_TOOLTIP_AUTO", resourceCulture);
            }
        }
        
        public static string GIDS_SPECTROGRAM_SCALING_TOOLTIP_MANUAL {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPECTROGRAM_SCALING_TOOLTIP_MANUAL", resourceCulture);
            }
        }
        
        public static string GIDS_SPLDetector {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPLDetector", resourceCulture);
            }
        }
        
        public static string GIDS_SPLFreqWt {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPLFreqWt", resourceCulture);
            }
        }
        
        public static string GIDS_SPREADSHEET_ALREADY_OPEN {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPREADSHEET_ALREADY_OPEN", resourceCulture);
            }
        }
        
        public static string GIDS_SPREADSHEET_CANT_DELETE {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPREADSHEET_CANT_DELETE", resourceCulture);
            }
        }
        
        public static string GIDS_SPREADSHEET_ERROR_DURING_SAVE {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPREADSHEET_ERROR_DURING_SAVE", resourceCulture);
            }
        }
        
        public static string GIDS_SPREADSHEET_FAILED_OPEN {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPREADSHEET_FAILED_OPEN", resourceCulture);
            }
        }
        
        public static string GIDS_SPREADSHEET_FAILED_TO_LOAD {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SPREADSHEET_FAILED_TO_LOAD", resourceCulture);
            }
        }
        
        public static string GIDS_spreadsheetExportFileMenuItem {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_spreadsheetExportFileMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_SSL_CERT_ERROR {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SSL_CERT_ERROR", resourceCulture);
            }
        }
        
        public static string GIDS_SSL_CERT_NOT_VERIFIED {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SSL_CERT_NOT_VERIFIED", resourceCulture);
            }
        }
        
        public static string GIDS_stable {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_stable", resourceCulture);
            }
        }
        
        public static string GIDS_Standard {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Standard", resourceCulture);
            }
        }
        
        public static string GIDS_STANDARD_FILE_FILTER {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_STANDARD_FILE_FILTER", resourceCulture);
            }
        }
        
        public static string GIDS_START {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_START", resourceCulture);
            }
        }
        
        public static string GIDS_StartDate {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_StartDate", resourceCulture);
            }
        }
        
        public static string GIDS_startingTcpIpPort {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_startingTcpIpPort", resourceCulture);
            }
        }
        
        public static string GIDS_startingTcpIpPortTooltip {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_startingTcpIpPortTooltip", resourceCulture);
            }
        }
        
        public static string GIDS_startTime {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_startTime", resourceCulture);
            }
        }
        
        public static string GIDS_statistics {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_statistics", resourceCulture);
            }
        }
        
        public static string GIDS_statisticsNotComputed {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_statisticsNotComputed", resourceCulture);
            }
        }
        
        public static string GIDS_StatusInterval {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_StatusInterval", resourceCulture);
            }
        }
        
        public static string GIDS_StatusIntervalToolTip {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_StatusIntervalToolTip", resourceCulture);
            }
        }
        
        public static string GIDS_STOP {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_STOP", resourceCulture);
            }
        }
        
        public static string GIDS_STOP_AUDIO_STREAMING {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_STOP_AUDIO_STREAMING", resourceCulture);
            }
        }
        
        public static string GIDS_STOP_BEFORE_CALIBRATION {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_STOP_BEFORE_CALIBRATION", resourceCulture);
            }
        }
        
        public static string GIDS_STOP_COMMAND_ERROR {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_STOP_COMMAND_ERROR", resourceCulture);
            }
        }
        
        public static string GIDS_STOP_TO_SET_TIME {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_STOP_TO_SET_TIME", resourceCulture);
            }
        }
        
        public static string GIDS_stop1 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_stop1", resourceCulture);
            }
        }
        
        public static string GIDS_StopDate {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_StopDate", resourceCulture);
            }
        }
        
        public static string GIDS_stopMeterAndDoUpdate {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_stopMeterAndDoUpdate", resourceCulture);
            }
        }
        
        public static string GIDS_stopMeters {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_stopMeters", resourceCulture);
            }
        }
        
        public static string GIDS_StopResetFormatWarning {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_StopResetFormatWarning", resourceCulture);
            }
        }
        
        public static string GIDS_StopResetWarningCheck {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_StopResetWarningCheck", resourceCulture);
            }
        }
        
        public static string GIDS_stopStoreRebootYesNo {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_stopStoreRebootYesNo", resourceCulture);
            }
        }
        
        public static string GIDS_stopTime {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_stopTime", resourceCulture);
            }
        }
        
        public static string GIDS_storeTime {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_storeTime", resourceCulture);
            }
        }
        
        public static string GIDS_streamingAudioWarning {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_streamingAudioWarning", resourceCulture);
            }
        }
        
        public static string GIDS_SuccessExport {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SuccessExport", resourceCulture);
            }
        }
        
        public static string GIDS_successfullyMergedRecords {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_successfullyMergedRecords", resourceCulture);
            }
        }
        
        public static string GIDS_sum {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_sum", resourceCulture);
            }
        }
        
        public static string GIDS_sumFactor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_sumFactor", resourceCulture);
            }
        }
        
        public static string GIDS_summary {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_summary", resourceCulture);
            }
        }
        
        public static string GIDS_summaryReport {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_summaryReport", resourceCulture);
            }
        }
        
        public static string GIDS_super {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_super", resourceCulture);
            }
        }
        
        public static string GIDS_suppliedCredNotOnMeter {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_suppliedCredNotOnMeter", resourceCulture);
            }
        }
        
        public static string GIDS_Survey {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Survey", resourceCulture);
            }
        }
        
        public static string GIDS_SYNC_INST_TIME {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SYNC_INST_TIME", resourceCulture);
            }
        }
        
        public static string GIDS_SyncAudCalData {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SyncAudCalData", resourceCulture);
            }
        }
        
        public static string GIDS_SyncAudCalDataComplete {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SyncAudCalDataComplete", resourceCulture);
            }
        }
        
        public static string GIDS_SyncAudCalDataFailed {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SyncAudCalDataFailed", resourceCulture);
            }
        }
        
        public static string GIDS_SyncAudCalDataFailedMsg {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SyncAudCalDataFailedMsg", resourceCulture);
            }
        }
        
        public static string GIDS_SyncAudCalDataReport {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SyncAudCalDataReport", resourceCulture);
            }
        }
        
        public static string GIDS_SyncAudCalDataReport2 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SyncAudCalDataReport2", resourceCulture);
            }
        }
        
        public static string GIDS_SyncAudCalDataTooltip {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SyncAudCalDataTooltip", resourceCulture);
            }
        }
        
        public static string GIDS_SyncAudCalDataWithBackupReport {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SyncAudCalDataWithBackupReport", resourceCulture);
            }
        }
        
        public static string GIDS_SYNCING_AUD_CAL_DB {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_SYNCING_AUD_CAL_DB", resourceCulture);
            }
        }
        
        public static string GIDS_syncPcAndMeterClocks {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_syncPcAndMeterClocks", resourceCulture);
            }
        }
        
        public static string GIDS_syncronizeDateTimeWithPC {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_syncronizeDateTimeWithPC", resourceCulture);
            }
        }
        
        public static string GIDS_sysPropsFailedToTransfer {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_sysPropsFailedToTransfer", resourceCulture);
            }
        }
        
        public static string GIDS_system {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_system", resourceCulture);
            }
        }
        
        public static string GIDS_systemMetrics {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_systemMetrics", resourceCulture);
            }
        }
        
        public static string GIDS_systemSettings {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_systemSettings", resourceCulture);
            }
        }
        
        public static string GIDS_systemTimeChanged {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_systemTimeChanged", resourceCulture);
            }
        }
        
        public static string GIDS_takingLonger {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_takingLonger", resourceCulture);
            }
        }
        
        public static string GIDS_TAPIOPTIONAL {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TAPIOPTIONAL", resourceCulture);
            }
        }
        
        public static string GIDS_target {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_target", resourceCulture);
            }
        }
        
        public static string GIDS_temp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_temp", resourceCulture);
            }
        }
        
        public static string GIDS_TempAvg {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TempAvg", resourceCulture);
            }
        }
        
        public static string GIDS_temperatureMax {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_temperatureMax", resourceCulture);
            }
        }
        
        public static string GIDS_TempMax {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TempMax", resourceCulture);
            }
        }
        
        public static string GIDS_TempMin {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TempMin", resourceCulture);
            }
        }
        
        public static string GIDS_TEST_LOCALIZATION_VERY_LONG_TEXT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TEST_LOCALIZATION_VERY_LONG_TEXT", resourceCulture);
            }
        }
        
        public static string GIDS_TestConnection {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TestConnection", resourceCulture);
            }
        }
        
        public static string GIDS_TH_RECS_EXCEEDED {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TH_RECS_EXCEEDED", resourceCulture);
            }
        }
        
        public static string GIDS_thd {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_thd", resourceCulture);
            }
        }
        
        public static string GIDS_THEME_APPLIED_ON_RESTART {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_THEME_APPLIED_ON_RESTART", resourceCulture);
            }
        }
        
        public static string GIDS_theresNoGoingBack {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_theresNoGoingBack", resourceCulture);
            }
        }
        
        public static string GIDS_thirdObaRefSpectra {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_thirdObaRefSpectra", resourceCulture);
            }
        }
        
        public static string GIDS_thirdObaUnderRange {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_thirdObaUnderRange", resourceCulture);
            }
        }
        
        public static string GIDS_thirdOctave {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_thirdOctave", resourceCulture);
            }
        }
        
        public static string GIDS_ThirdSpectra {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ThirdSpectra", resourceCulture);
            }
        }
        
        public static string GIDS_THIS_MAY_TAKE_SOME_TIME {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_THIS_MAY_TAKE_SOME_TIME", resourceCulture);
            }
        }
        
        public static string GIDS_thisMayTakeSomeTime {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_thisMayTakeSomeTime", resourceCulture);
            }
        }
        
        public static string GIDS_thisOperationMayTakeSeveralMinutes {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_thisOperationMayTakeSeveralMinutes", resourceCulture);
            }
        }
        
        public static string GIDS_thRecord {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_thRecord", resourceCulture);
            }
        }
        
        public static string GIDS_threshold {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_threshold", resourceCulture);
            }
        }
        
        public static string GIDS_thresholdLevel {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_thresholdLevel", resourceCulture);
            }
        }
        
        public static string GIDS_time {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_time", resourceCulture);
            }
        }
        
        public static string GIDS_TIME_HISTORY {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TIME_HISTORY", resourceCulture);
            }
        }
        
        public static string GIDS_timedStop {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timedStop", resourceCulture);
            }
        }
        
        public static string GIDS_TimedStopDuration {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TimedStopDuration", resourceCulture);
            }
        }
        
        public static string GIDS_TimeHistEn {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TimeHistEn", resourceCulture);
            }
        }
        
        public static string GIDS_TimeHistMetric {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TimeHistMetric", resourceCulture);
            }
        }
        
        public static string GIDS_timeHistoriesMayBeMissing {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timeHistoriesMayBeMissing", resourceCulture);
            }
        }
        
        public static string GIDS_timeHistoryMetrics {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timeHistoryMetrics", resourceCulture);
            }
        }
        
        public static string GIDS_timeHistoryPeriod {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timeHistoryPeriod", resourceCulture);
            }
        }
        
        public static string GIDS_timeHistoryPeriodGreaterThan1Second {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timeHistoryPeriodGreaterThan1Second", resourceCulture);
            }
        }
        
        public static string GIDS_timeHistoryRecords {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timeHistoryRecords", resourceCulture);
            }
        }
        
        public static string GIDS_TimeHistPeriod {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TimeHistPeriod", resourceCulture);
            }
        }
        
        public static string GIDS_timer {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timer", resourceCulture);
            }
        }
        
        public static string GIDS_Timer1Start {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Timer1Start", resourceCulture);
            }
        }
        
        public static string GIDS_Timer1Stop {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Timer1Stop", resourceCulture);
            }
        }
        
        public static string GIDS_Timer2Enable {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Timer2Enable", resourceCulture);
            }
        }
        
        public static string GIDS_Timer2Start {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Timer2Start", resourceCulture);
            }
        }
        
        public static string GIDS_Timer2Stop {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Timer2Stop", resourceCulture);
            }
        }
        
        public static string GIDS_Timer3Enable {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Timer3Enable", resourceCulture);
            }
        }
        
        public static string GIDS_Timer3Start {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Timer3Start", resourceCulture);
            }
        }
        
        public static string GIDS_Timer3Stop {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Timer3Stop", resourceCulture);
            }
        }
        
        public static string GIDS_timerMode {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timerMode", resourceCulture);
            }
        }
        
        public static string GIDS_timerSettings {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timerSettings", resourceCulture);
            }
        }
        
        public static string GIDS_timerStartDate {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timerStartDate", resourceCulture);
            }
        }
        
        public static string GIDS_timerStopDate {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timerStopDate", resourceCulture);
            }
        }
        
        public static string GIDS_timerStopDuration {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timerStopDuration", resourceCulture);
            }
        }
        
        public static string GIDS_timerXEnable {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timerXEnable", resourceCulture);
            }
        }
        
        public static string GIDS_timerXStartTime {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timerXStartTime", resourceCulture);
            }
        }
        
        public static string GIDS_timerXStopTime {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timerXStopTime", resourceCulture);
            }
        }
        
        public static string GIDS_timeStamp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timeStamp", resourceCulture);
            }
        }
        
        public static string GIDS_timeWeighting {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_timeWeighting", resourceCulture);
            }
        }
        
        public static string GIDS_title {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_title", resourceCulture);
            }
        }
        
        public static string GIDS_ToggleTabLine {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ToggleTabLine", resourceCulture);
            }
        }
        
        public static string GIDS_tokenLdbinFileNameToolTip {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_tokenLdbinFileNameToolTip", resourceCulture);
            }
        }
        
        public static string GIDS_tokenMeterLocationToolTip {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_tokenMeterLocationToolTip", resourceCulture);
            }
        }
        
        public static string GIDS_tokenSoundRecTypeToolTip {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_tokenSoundRecTypeToolTip", resourceCulture);
            }
        }
        
        public static string GIDS_TONALITY_ERROR_READING {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TONALITY_ERROR_READING", resourceCulture);
            }
        }
        
        public static string GIDS_tonalityNotMeetStandard {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_tonalityNotMeetStandard", resourceCulture);
            }
        }
        
        public static string GIDS_tone {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_tone", resourceCulture);
            }
        }
        
        public static string GIDS_toneBwGrtrThanCritBw {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_toneBwGrtrThanCritBw", resourceCulture);
            }
        }
        
        public static string GIDS_toneData {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_toneData", resourceCulture);
            }
        }
        
        public static string GIDS_toneSeekDelta {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_toneSeekDelta", resourceCulture);
            }
        }
        
        public static string GIDS_toneSeekDeltaTooltip {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_toneSeekDeltaTooltip", resourceCulture);
            }
        }
        
        public static string GIDS_TOO_MANY_FFT_HISTORIES {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TOO_MANY_FFT_HISTORIES", resourceCulture);
            }
        }
        
        public static string GIDS_TOO_MANY_ROWS {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TOO_MANY_ROWS", resourceCulture);
            }
        }
        
        public static string GIDS_toolsMenuItem {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_toolsMenuItem", resourceCulture);
            }
        }
        
        public static string GIDS_TOTAL_MEMORY {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_TOTAL_MEMORY", resourceCulture);
            }
        }
        
        public static string GIDS_totalCount {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_totalCount", resourceCulture);
            }
        }
    }
}
