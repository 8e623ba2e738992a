using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.MimeMex.Properties {
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    public partial class Resources {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("BrireTo.SDK.MimeMex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                resourceCulture = value;
            }
        }
        
        public static string GID_whenDeletingFiles {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GID_whenDeletingFiles", Culture);
            }
        }
        
        public static string GIDS_1996Options {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_1996Options", Culture);
            }
        }
        
        public static string GIDS_1stFirstCapitalized {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_1stFirstCapitalized", Culture);
            }
        }
        
        public static string GIDS_2nd {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_2nd", Culture);
            }
        }

        public static string GIDS_2ndSecondCapitalized {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_2ndSecondCapitalized", Culture);
            }
        }
        
        public static string GIDS_3rd {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_3rd", Culture);
            }
        }

        public static string GIDS_3rdThirdCapitalized {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_3rdThirdCapitalized", Culture);
            }
        }

        public static string GIDS_4th {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_4th", Culture);
            }
        }

        public static string GIDS_5th {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_5th", Culture);
            }
        }

        public static string GIDS_831_OPTIONS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_831_OPTIONS", Culture);
            }
        }

        public static string GIDS_831C {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_831C", Culture);
            }
        }

        public static string GIDS_A1ActionTrigger {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_A1ActionTrigger", Culture);
            }
        }

        public static string GIDS_A1LimitTrigger {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_A1LimitTrigger", Culture);
            }
        }

        public static string GIDS_A2ActionTrigger {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_A2ActionTrigger", Culture);
            }
        }

        public static string GIDS_A2LimitTrigger {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_A2LimitTrigger", Culture);
            }
        }

        public static string GIDS_abbrevObaOverload {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_abbrevObaOverload", Culture);
            }
        }

        public static string GIDS_abbrevOverload {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_abbrevOverload", Culture);
            }
        }

        public static string GIDS_ABOUT_G4 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ABOUT_G4", Culture);
            }
        }

        public static string GIDS_aboutHelpMenuItem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_aboutHelpMenuItem", Culture);
            }
        }

        public static string GIDS_accelerometerTedsData {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_accelerometerTedsData", Culture);
            }
        }

        public static string GIDS_accept {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_accept", Culture);
            }
        }

        public static string GIDS_AcceptAuthentication {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AcceptAuthentication", Culture);
            }
        }

        public static string GIDS_AcceptStartTimeTooltip {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AcceptStartTimeTooltip", Culture);
            }
        }

        public static string GIDS_acDcOutput {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_acDcOutput", Culture);
            }
        }

        public static string GIDS_action {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_action", Culture);
            }
        }

        public static string GIDS_ACTION_NOT_ALLOWED {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ACTION_NOT_ALLOWED", Culture);
            }
        }

        public static string GIDS_ActionBufferOverflow {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ActionBufferOverflow", Culture);
            }
        }

        public static string GIDS_actual {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_actual", Culture);
            }
        }

        public static string GIDS_actualMicSensitivity {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_actualMicSensitivity", Culture);
            }
        }

        public static string GIDS_actualMicSensitivityWithinLimit {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_actualMicSensitivityWithinLimit", Culture);
            }
        }

        public static string GIDS_actualValue {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_actualValue", Culture);
            }
        }

        public static string GIDS_add {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_add", Culture);
            }
        }

        public static string GIDS_ADD_GENERAL_INFO {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ADD_GENERAL_INFO", Culture);
            }
        }

        public static string GIDS_ADD_SPECIAL_CASE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ADD_SPECIAL_CASE", Culture);
            }
        }

        public static string GIDS_addAnalogOrSerialMeter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_addAnalogOrSerialMeter", Culture);
            }
        }

        public static string GIDS_addAnalogSerialMeter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_addAnalogSerialMeter", Culture);
            }
        }

        public static string GIDS_ADDMETER {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ADDMETER", Culture);
            }
        }

        public static string GIDS_AddNewTCPIPMeter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AddNewTCPIPMeter", Culture);
            }
        }

        public static string GIDS_addProject {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_addProject", Culture);
            }
        }

        public static string GIDS_addProjectTooltip {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_addProjectTooltip", Culture);
            }
        }

        public static string GIDS_address {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_address", Culture);
            }
        }

        public static string GIDS_addTcpConnectedMeter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_addTcpConnectedMeter", Culture);
            }
        }

        public static string GIDS_addTcpConnectionSettings {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_addTcpConnectionSettings", Culture);
            }
        }

        public static string GIDS_addTcpMeter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_addTcpMeter", Culture);
            }
        }

        public static string GIDS_addToCurrentTableEntries {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_addToCurrentTableEntries", Culture);
            }
        }

        public static string GIDS_AddUnhideMeter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AddUnhideMeter", Culture);
            }
        }

        public static string GIDS_admin {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_admin", Culture);
            }
        }

        public static string GIDS_ADMIN_VERIFICATION_BLURB {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ADMIN_VERIFICATION_BLURB", Culture);
            }
        }

        public static string GIDS_ADMIN_VERIFICATION_NOTICE_FORM {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ADMIN_VERIFICATION_NOTICE_FORM", Culture);
            }
        }

        public static string GIDS_ADMIN_VERIFICATION_TITLE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ADMIN_VERIFICATION_TITLE", Culture);
            }
        }

        public static string GIDS_ADMIN_VERIFICATION_UPLOAD_FAILURE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ADMIN_VERIFICATION_UPLOAD_FAILURE", Culture);
            }
        }

        public static string GIDS_ADMIN_VERIFICATION_UPLOAD_SUCCESS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ADMIN_VERIFICATION_UPLOAD_SUCCESS", Culture);
            }
        }

        public static string GIDS_AdminFlags {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AdminFlags", Culture);
            }
        }

        public static string GIDS_AdminPass {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AdminPass", Culture);
            }
        }

        public static string GIDS_afterMeasurement {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_afterMeasurement", Culture);
            }
        }

        public static string GIDS_alarm {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_alarm", Culture);
            }
        }

        public static string GIDS_Alarm1ActionLevel {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm1ActionLevel", Culture);
            }
        }

        public static string GIDS_Alarm1Enable {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm1Enable", Culture);
            }
        }

        public static string GIDS_Alarm1LEDIndicator {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm1LEDIndicator", Culture);
            }
        }

        public static string GIDS_Alarm1LimitLevel {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm1LimitLevel", Culture);
            }
        }

        public static string GIDS_Alarm1Source {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm1Source", Culture);
            }
        }

        public static string GIDS_Alarm2ActionLevel {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm2ActionLevel", Culture);
            }
        }

        public static string GIDS_Alarm2Enable {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm2Enable", Culture);
            }
        }

        public static string GIDS_Alarm2LEDIndicator {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm2LEDIndicator", Culture);
            }
        }

        public static string GIDS_Alarm2LimitLevel {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm2LimitLevel", Culture);
            }
        }

        public static string GIDS_Alarm2Source {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Alarm2Source", Culture);
            }
        }

        public static string GIDS_alarmActionLevel {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_alarmActionLevel", Culture);
            }
        }

        public static string GIDS_alarmLEDIndicator {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_alarmLEDIndicator", Culture);
            }
        }

        public static string GIDS_alarmLimitLevel {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_alarmLimitLevel", Culture);
            }
        }

        public static string GIDS_alarmSource {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_alarmSource", Culture);
            }
        }

        public static string GIDS_ALERT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ALERT", Culture);
            }
        }

        public static string GIDS_All {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_All", Culture);
            }
        }

        public static string GIDS_allFiles {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_allFiles", Culture);
            }
        }

        public static string GIDS_allowCalibrationWhenLocked {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_allowCalibrationWhenLocked", Culture);
            }
        }

        public static string GIDS_AllowMultiClientStreamingHeader {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AllowMultiClientStreamingHeader", Culture);
            }
        }

        public static string GIDS_AllowMultiClientStreamingLabel {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AllowMultiClientStreamingLabel", Culture);
            }
        }

        public static string GIDS_AllowMultiClientStreamingToolTip {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AllowMultiClientStreamingToolTip", Culture);
            }
        }

        public static string GIDS_alreadyContainsName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_alreadyContainsName", Culture);
            }
        }

        public static string GIDS_alwaysPromptToDeleteFilesFromMeter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_alwaysPromptToDeleteFilesFromMeter", Culture);
            }
        }

        public static string GIDS_AmplifySoundRecord {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AmplifySoundRecord", Culture);
            }
        }

        public static string GIDS_AmplifySoundRecordHeader {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AmplifySoundRecordHeader", Culture);
            }
        }

        public static string GIDS_AmplifySoundRecordTitle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AmplifySoundRecordTitle", Culture);
            }
        }

        public static string GIDS_AmplifySoundRecordTooltip {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AmplifySoundRecordTooltip", Culture);
            }
        }

        public static string GIDS_ANALOG_MODEM {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ANALOG_MODEM", Culture);
            }
        }

        public static string GIDS_analogModem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_analogModem", Culture);
            }
        }

        public static string GIDS_annotation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_annotation", Culture);
            }
        }

        public static string GIDS_Any {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Any", Culture);
            }
        }

        public static string GIDS_anyData {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_anyData", Culture);
            }
        }

        public static string GIDS_apply {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_apply", Culture);
            }
        }

        public static string GIDS_AppVersion {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AppVersion", Culture);
            }
        }

        public static string GIDS_ARE_YOU_SURE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_ARE_YOU_SURE", Culture);
            }
        }

        public static string GIDS_areAllFilesClosed {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_areAllFilesClosed", Culture);
            }
        }

        public static string GIDS_asteriskIsRecordNameOrCount {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_asteriskIsRecordNameOrCount", Culture);
            }
        }

        public static string GIDS_atLmax {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_atLmax", Culture);
            }
        }

        public static string GIDS_attachedPreamplifier {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_attachedPreamplifier", Culture);
            }
        }

        public static string GIDS_AudCal {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCal", Culture);
            }
        }

        public static string GIDS_AUDCAL_MODE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUDCAL_MODE", Culture);
            }
        }

        public static string GIDS_AUDCAL_SYNC_PROMPT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUDCAL_SYNC_PROMPT", Culture);
            }
        }

        public static string GIDS_AudCal_View {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCal_View", Culture);
            }
        }

        public static string GIDS_AudCalAutoOpen {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalAutoOpen", Culture);
            }
        }

        public static string GIDS_AudCalAutoSync {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalAutoSync", Culture);
            }
        }

        public static string GIDS_AudCalAutoSyncTooltip {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalAutoSyncTooltip", Culture);
            }
        }

        public static string GIDS_AudCalBackup {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalBackup", Culture);
            }
        }

        public static string GIDS_AudCalDatabaseFolder {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalDatabaseFolder", Culture);
            }
        }

        public static string GIDS_audCalDataViewer {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_audCalDataViewer", Culture);
            }
        }

        public static string GIDS_AudCalDBLocationWarning {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalDBLocationWarning", Culture);
            }
        }

        public static string GIDS_AudCalDBMismatchVersion {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalDBMismatchVersion", Culture);
            }
        }

        public static string GIDS_AudCalDBPathText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalDBPathText", Culture);
            }
        }

        public static string GIDS_AudCalDBPathToolTip {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalDBPathToolTip", Culture);
            }
        }

        public static string GIDS_AudCalDueReportTitle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalDueReportTitle", Culture);
            }
        }

        public static string GIDS_AudCalManualsHelpMenuItem {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalManualsHelpMenuItem", Culture);
            }
        }

        public static string GIDS_AudCalOptions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalOptions", Culture);
            }
        }

        public static string GIDS_AudCalSelectBackupToSync {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalSelectBackupToSync", Culture);
            }
        }

        public static string GIDS_AudCalSelectBackupToSyncToolTip {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalSelectBackupToSyncToolTip", Culture);
            }
        }

        public static string GIDS_AudCalSetDBLocation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalSetDBLocation", Culture);
            }
        }

        public static string GIDS_AudCalSyncInstructions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalSyncInstructions", Culture);
            }
        }

        public static string GIDS_AudCalSyncNotifyText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalSyncNotifyText", Culture);
            }
        }

        public static string GIDS_AudCalSyncOptionsTitle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalSyncOptionsTitle", Culture);
            }
        }

        public static string GIDS_AudCalSyncTrimText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalSyncTrimText", Culture);
            }
        }

        public static string GIDS_AudCalViewDue {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AudCalViewDue", Culture);
            }
        }

        public static string GIDS_AUDIO_FILES_NOT_SAVED {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUDIO_FILES_NOT_SAVED", Culture);
            }
        }

        public static string GIDS_AUDIO_STREAM_IN_PROGRESS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUDIO_STREAM_IN_PROGRESS", Culture);
            }
        }

        public static string GIDS_AUDIO_STREAM_STOPPED_SETTINGS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUDIO_STREAM_STOPPED_SETTINGS", Culture);
            }
        }

        public static string GIDS_AUDIO_STREAM_STOPPED_UNKNOWN {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUDIO_STREAM_STOPPED_UNKNOWN", Culture);
            }
        }

        public static string GIDS_AUDIO_STREAM_STOPPED_USER {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUDIO_STREAM_STOPPED_USER", Culture);
            }
        }

        public static string GIDS_audioCalibrationConstant {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_audioCalibrationConstant", Culture);
            }
        }

        public static string GIDS_audioPlayback {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_audioPlayback", Culture);
            }
        }

        public static string GIDS_audioRecordsMayBeMissing {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_audioRecordsMayBeMissing", Culture);
            }
        }

        public static string GIDS_audioStreaming {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_audioStreaming", Culture);
            }
        }

        public static string GIDS_audioStreamLost {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_audioStreamLost", Culture);
            }
        }

        public static string GIDS_AUTO_DEL_AGE_TIP {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUTO_DEL_AGE_TIP", Culture);
            }
        }

        public static string GIDS_AUTO_DELETE_TIP {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUTO_DELETE_TIP", Culture);
            }
        }

        public static string GIDS_AUTO_DELETE_TXT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUTO_DELETE_TXT", Culture);
            }
        }

        public static string GIDS_AUTO_DOWNLOAD_TIP {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUTO_DOWNLOAD_TIP", Culture);
            }
        }

        public static string GIDS_AUTO_DOWNLOAD_TOOLTIP {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUTO_DOWNLOAD_TOOLTIP", Culture);
            }
        }

        public static string GIDS_AUTO_DOWNLOAD_TXT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUTO_DOWNLOAD_TXT", Culture);
            }
        }

        public static string GIDS_AUTO_OLD_FILE_AGE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUTO_OLD_FILE_AGE", Culture);
            }
        }

        public static string GIDS_autoCalibrationEnable {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_autoCalibrationEnable", Culture);
            }
        }

        public static string GIDS_AutoDownloadAsServiceText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AutoDownloadAsServiceText", Culture);
            }
        }

        public static string GIDS_autoDownloadOptions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_autoDownloadOptions", Culture);
            }
        }

        public static string GIDS_AutoEnable {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AutoEnable", Culture);
            }
        }

        public static string GIDS_automaticGainControl {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_automaticGainControl", Culture);
            }
        }

        public static string GIDS_AUTOMERGE_HVM100_RECORDS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_AUTOMERGE_HVM100_RECORDS", Culture);
            }
        }

        public static string GIDS_autoOffTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_autoOffTime", Culture);
            }
        }

        public static string GIDS_autostore {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_autostore", Culture);
            }
        }

        public static string GIDS_average {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_average", Culture);
            }
        }

        public static string GIDS_averaging {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_averaging", Culture);
            }
        }

        public static string GIDS_aveWindDir_abbrev {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_aveWindDir_abbrev", Culture);
            }
        }

        public static string GIDS_avg {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_avg", Culture);
            }
        }

        public static string GIDS_avgHumidity {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_avgHumidity", Culture);
            }
        }

        public static string GIDS_avgTemp {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_avgTemp", Culture);
            }
        }

        public static string GIDS_avgWindSpeed {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_avgWindSpeed", Culture);
            }
        }

        public static string GIDS_backErase {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_backErase", Culture);
            }
        }

        public static string GIDS_BAD_SERIAL_NUMBER {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_BAD_SERIAL_NUMBER", Culture);
            }
        }

        public static string GIDS_barometerAvg {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_barometerAvg", Culture);
            }
        }

        public static string GIDS_barometerHigh {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_barometerHigh", Culture);
            }
        }
    }
}
