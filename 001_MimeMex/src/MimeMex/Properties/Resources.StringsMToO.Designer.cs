namespace BrireTo.SDK.MimeMex.Properties
{
    public partial class Resources
    {

        public static string GIDS_modifiedOverallData
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_modifiedOverallData", resourceCulture);
            }
        }

        public static string GIDS_modifiedResults
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_modifiedResults", resourceCulture);
            }
        }

        public static string GIDS_modifiedStatistics
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_modifiedStatistics", resourceCulture);
            }
        }

        public static string GIDS_modifyConnection
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_modifyConnection", resourceCulture);
            }
        }

        public static string GIDS_modifyConnectionTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_modifyConnectionTooltip", resourceCulture);
            }
        }

        public static string GIDS_ModifySettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_ModifySettings", resourceCulture);
            }
        }

        public static string GIDS_motion
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_motion", resourceCulture);
            }
        }

        public static string GIDS_motionPercentage
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_motionPercentage", resourceCulture);
            }
        }

        public static string GIDS_MoveMetersToProject
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MoveMetersToProject", resourceCulture);
            }
        }

        public static string GIDS_MoveMetersToUnasignedMeters
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MoveMetersToUnasignedMeters", resourceCulture);
            }
        }

        public static string GIDS_MULTIPLE_RECORDS_DOWNLOADED
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MULTIPLE_RECORDS_DOWNLOADED", resourceCulture);
            }
        }

        public static string GIDS_MultiSelectFirmwareUpdateYesNo
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MultiSelectFirmwareUpdateYesNo", resourceCulture);
            }
        }

        public static string GIDS_MUST_ENTER_HOST
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MUST_ENTER_HOST", resourceCulture);
            }
        }

        public static string GIDS_MUST_ENTER_VALID_PORT
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MUST_ENTER_VALID_PORT", resourceCulture);
            }
        }

        public static string GIDS_MUST_HAVE_ONE_TAB
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MUST_HAVE_ONE_TAB", resourceCulture);
            }
        }

        public static string GIDS_MUST_RESTART_TO_CHANGE_LANGUAGE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MUST_RESTART_TO_CHANGE_LANGUAGE", resourceCulture);
            }
        }

        public static string GIDS_MUST_SELECT_VALID_FOLDER
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MUST_SELECT_VALID_FOLDER", resourceCulture);
            }
        }

        public static string GIDS_MUST_STOP_BEFORE_RESET
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MUST_STOP_BEFORE_RESET", resourceCulture);
            }
        }

        public static string GIDS_MUST_STOP_REBOOT
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MUST_STOP_REBOOT", resourceCulture);
            }
        }

        public static string GIDS_mustEnterUnlockCode
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_mustEnterUnlockCode", resourceCulture);
            }
        }

        public static string GIDS_mustLogInToUpgrade
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_mustLogInToUpgrade", resourceCulture);
            }
        }

        public static string GIDS_MUSTSTOP
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MUSTSTOP", resourceCulture);
            }
        }

        public static string GIDS_MUSTSTOPLXT
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MUSTSTOPLXT", resourceCulture);
            }
        }

        public static string GIDS_NA_DOWLOADING
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NA_DOWLOADING", resourceCulture);
            }
        }

        public static string GIDS_name
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_name", resourceCulture);
            }
        }

        public static string GIDS_NameHint
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NameHint", resourceCulture);
            }
        }

        public static string GIDS_nameInstruction
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_nameInstruction", resourceCulture);
            }
        }

        public static string GIDS_NameLessThan10NotActiveOrDefault
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NameLessThan10NotActiveOrDefault", resourceCulture);
            }
        }

        public static string GIDS_nameOptional
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_nameOptional", resourceCulture);
            }
        }

        public static string GIDS_needTwoOrMore
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_needTwoOrMore", resourceCulture);
            }
        }

        public static string GIDS_NegativeAdjustment
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NegativeAdjustment", resourceCulture);
            }
        }

        public static string GIDS_NEVER
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NEVER", resourceCulture);
            }
        }

        public static string GIDS_NEW_FILE_NAME
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NEW_FILE_NAME", resourceCulture);
            }
        }

        public static string GIDS_newConnections
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_newConnections", resourceCulture);
            }
        }

        public static string GIDS_newProject
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_newProject", resourceCulture);
            }
        }

        public static string GIDS_NewSecuritySettingsAppliedAfterReboot
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NewSecuritySettingsAppliedAfterReboot", resourceCulture);
            }
        }

        public static string GIDS_newVersionNewLook
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_newVersionNewLook", resourceCulture);
            }
        }

        public static string GIDS_NEXT_CERTIFICATION_DUE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NEXT_CERTIFICATION_DUE", resourceCulture);
            }
        }

        public static string GIDS_NMS044ManualsHelpMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NMS044ManualsHelpMenuItem", resourceCulture);
            }
        }

        public static string GIDS_NMS045ManualsHelpMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NMS045ManualsHelpMenuItem", resourceCulture);
            }
        }

        public static string GIDS_NO
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NO", resourceCulture);
            }
        }

        public static string GIDS_No_Audiometers_Due
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_No_Audiometers_Due", resourceCulture);
            }
        }

        public static string GIDS_NO_LAST_CERT_DATE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NO_LAST_CERT_DATE", resourceCulture);
            }
        }

        public static string GIDS_NO_METER_DETECTED
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NO_METER_DETECTED", resourceCulture);
            }
        }

        public static string GIDS_NO_OVERWRITE_DEFAULT_PROP
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NO_OVERWRITE_DEFAULT_PROP", resourceCulture);
            }
        }

        public static string GIDS_NO_TONE_MAX_PLOT_TONE_INFO
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NO_TONE_MAX_PLOT_TONE_INFO", resourceCulture);
            }
        }

        public static string GIDS_NoBluetooth
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NoBluetooth", resourceCulture);
            }
        }

        public static string GIDS_noChangesToConnectionsTable
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noChangesToConnectionsTable", resourceCulture);
            }
        }

        public static string GIDS_noDataAvailable
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noDataAvailable", resourceCulture);
            }
        }

        public static string GIDS_noDataAvailableFor
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noDataAvailableFor", resourceCulture);
            }
        }

        public static string GIDS_noDuration
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noDuration", resourceCulture);
            }
        }

        public static string GIDS_noiseFloor
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noiseFloor", resourceCulture);
            }
        }

        public static string GIDS_noiseLevel
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noiseLevel", resourceCulture);
            }
        }

        public static string GIDS_noiseSource
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noiseSource", resourceCulture);
            }
        }

        public static string GIDS_noMarineMammalsEventsWereFound
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noMarineMammalsEventsWereFound", resourceCulture);
            }
        }

        public static string GIDS_noMetersConnectedSelected
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noMetersConnectedSelected", resourceCulture);
            }
        }

        public static string GIDS_noMetersSelectedForSettingsPush
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noMetersSelectedForSettingsPush", resourceCulture);
            }
        }

        public static string GIDS_nominalSensitivity
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_nominalSensitivity", resourceCulture);
            }
        }

        public static string GIDS_noMotionWarningPeriod
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noMotionWarningPeriod", resourceCulture);
            }
        }

        public static string GIDS_noMotionWarningPeriodToolTip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noMotionWarningPeriodToolTip", resourceCulture);
            }
        }

        public static string GIDS_none
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_none", resourceCulture);
            }
        }

        public static string GIDS_noOptionsInstalled
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noOptionsInstalled", resourceCulture);
            }
        }

        public static string GIDS_noRecordsMerged
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noRecordsMerged", resourceCulture);
            }
        }

        public static string GIDS_noRecoveryAfterDeletion
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noRecoveryAfterDeletion", resourceCulture);
            }
        }

        public static string GIDS_normal
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_normal", resourceCulture);
            }
        }

        public static string GIDS_noRunTime
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noRunTime", resourceCulture);
            }
        }

        public static string GIDS_noSettingsPushed
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noSettingsPushed", resourceCulture);
            }
        }

        public static string GIDS_noSync
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_noSync", resourceCulture);
            }
        }

        public static string GIDS_NOTE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NOTE", resourceCulture);
            }
        }

        public static string GIDS_NOTES
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NOTES", resourceCulture);
            }
        }

        public static string GIDS_NoTimeHistoryRecordsToGraph
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NoTimeHistoryRecordsToGraph", resourceCulture);
            }
        }

        public static string GIDS_notPrimaryNotPresent
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_notPrimaryNotPresent", resourceCulture);
            }
        }

        public static string GIDS_notPrimaryPresent
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_notPrimaryPresent", resourceCulture);
            }
        }

        public static string GIDS_NoTransferFFTSettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NoTransferFFTSettings", resourceCulture);
            }
        }

        public static string GIDS_NoTransferHVMSettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NoTransferHVMSettings", resourceCulture);
            }
        }

        public static string GIDS_NoTransferRASettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NoTransferRASettings", resourceCulture);
            }
        }

        public static string GIDS_NoTransferSLMSettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_NoTransferSLMSettings", resourceCulture);
            }
        }

        public static string GIDS_notReceivingData
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_notReceivingData", resourceCulture);
            }
        }

        public static string GIDS_ntpTimeSync
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_ntpTimeSync", resourceCulture);
            }
        }

        public static string GIDS_numberOfTHRecordsLessThanMinimum
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_numberOfTHRecordsLessThanMinimum", resourceCulture);
            }
        }

        public static string GIDS_numFftOverloads
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_numFftOverloads", resourceCulture);
            }
        }

        public static string GIDS_numFftsInAvg
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_numFftsInAvg", resourceCulture);
            }
        }

        public static string GIDS_numObaOverloads
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_numObaOverloads", resourceCulture);
            }
        }

        public static string GIDS_numOverloads
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_numOverloads", resourceCulture);
            }
        }

        public static string GIDS_OBA
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OBA", resourceCulture);
            }
        }

        public static string GIDS_obaBandwidth
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_obaBandwidth", resourceCulture);
            }
        }

        public static string GIDS_obaData
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_obaData", resourceCulture);
            }
        }

        public static string GIDS_OBAEnable
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OBAEnable", resourceCulture);
            }
        }

        public static string GIDS_oBAFrequencyWeighting
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_oBAFrequencyWeighting", resourceCulture);
            }
        }

        public static string GIDS_OBAFreqWeight
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OBAFreqWeight", resourceCulture);
            }
        }

        public static string GIDS_obaMaxSpectrum
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_obaMaxSpectrum", resourceCulture);
            }
        }

        public static string GIDS_obaOverload
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_obaOverload", resourceCulture);
            }
        }

        public static string GIDS_obaOverloadDuration
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_obaOverloadDuration", resourceCulture);
            }
        }

        public static string GIDS_obaRange
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_obaRange", resourceCulture);
            }
        }

        public static string GIDS_obaSummary
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_obaSummary", resourceCulture);
            }
        }

        public static string GIDS_ObtainingFileListTakingTooLong
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_ObtainingFileListTakingTooLong", resourceCulture);
            }
        }

        public static string GIDS_ObtainingFileListTitle
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_ObtainingFileListTitle", resourceCulture);
            }
        }

        public static string GIDS_Octave
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_Octave", resourceCulture);
            }
        }

        public static string GIDS_off
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_off", resourceCulture);
            }
        }

        public static string GIDS_Offset
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_Offset", resourceCulture);
            }
        }

        public static string GIDS_offsetInSoundRecordSeconds
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_offsetInSoundRecordSeconds", resourceCulture);
            }
        }

        public static string GIDS_OKAY
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OKAY", resourceCulture);
            }
        }

        public static string GIDS_on
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_on", resourceCulture);
            }
        }

        public static string GIDS_OnlyActiveMetersMode
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OnlyActiveMetersMode", resourceCulture);
            }
        }

        public static string GIDS_onlyOneUpgrade
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_onlyOneUpgrade", resourceCulture);
            }
        }

        public static string GIDS_OPEN_ALL_RECORDS
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OPEN_ALL_RECORDS", resourceCulture);
            }
        }

        public static string GIDS_OPEN_FILES_AFTER_DOWNLOAD
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OPEN_FILES_AFTER_DOWNLOAD", resourceCulture);
            }
        }

        public static string GIDS_OpenAudCalMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OpenAudCalMenuItem", resourceCulture);
            }
        }

        public static string GIDS_OpenAudCalTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OpenAudCalTooltip", resourceCulture);
            }
        }

        public static string GIDS_openCalHistoryMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openCalHistoryMenuItem", resourceCulture);
            }
        }

        public static string GIDS_openCalHistoryTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openCalHistoryTooltip", resourceCulture);
            }
        }

        public static string GIDS_openDataFileMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openDataFileMenuItem", resourceCulture);
            }
        }

        public static string GIDS_OpenFileNow
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OpenFileNow", resourceCulture);
            }
        }

        public static string GIDS_openHelpPanel
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openHelpPanel", resourceCulture);
            }
        }

        public static string GIDS_openHvmFileMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openHvmFileMenuItem", resourceCulture);
            }
        }

        public static string GIDS_openHvmFileTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openHvmFileTooltip", resourceCulture);
            }
        }

        public static string GIDS_openLD7FileMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openLD7FileMenuItem", resourceCulture);
            }
        }

        public static string GIDS_openLD7FileTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openLD7FileTooltip", resourceCulture);
            }
        }

        public static string GIDS_openLdbinFileMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openLdbinFileMenuItem", resourceCulture);
            }
        }

        public static string GIDS_openLdbinFileTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openLdbinFileTooltip", resourceCulture);
            }
        }

        public static string GIDS_OpenSetupManager
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OpenSetupManager", resourceCulture);
            }
        }

        public static string GIDS_openSetupManagerMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openSetupManagerMenuItem", resourceCulture);
            }
        }

        public static string GIDS_openSetupManagerTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openSetupManagerTooltip", resourceCulture);
            }
        }

        public static string GIDS_openSFolder
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openSFolder", resourceCulture);
            }
        }

        public static string GIDS_openSFolderTT
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openSFolderTT", resourceCulture);
            }
        }

        public static string GIDS_openStandardDataFileMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openStandardDataFileMenuItem", resourceCulture);
            }
        }

        public static string GIDS_openTransitionGuide
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openTransitionGuide", resourceCulture);
            }
        }

        public static string GIDS_openXlsxFileMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openXlsxFileMenuItem", resourceCulture);
            }
        }

        public static string GIDS_openXlsxFileTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_openXlsxFileTooltip", resourceCulture);
            }
        }

        public static string GIDS_operatingMode
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_operatingMode", resourceCulture);
            }
        }

        public static string GIDS_Optional
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_Optional", resourceCulture);
            }
        }

        public static string GIDS_optionClearNoShowDialogs
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_optionClearNoShowDialogs", resourceCulture);
            }
        }

        public static string GIDS_OPTIONS_SETTINGS_NEED_RESTART
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OPTIONS_SETTINGS_NEED_RESTART", resourceCulture);
            }
        }

        public static string GIDS_OPTIONS_UPG_G4_FAIL
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OPTIONS_UPG_G4_FAIL", resourceCulture);
            }
        }

        public static string GIDS_OPTIONS_UPG_G4_SAME
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OPTIONS_UPG_G4_SAME", resourceCulture);
            }
        }

        public static string GIDS_OPTIONS_UPG_G4_SUCCESS
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OPTIONS_UPG_G4_SUCCESS", resourceCulture);
            }
        }

        public static string GIDS_optionsClearPosNSize
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_optionsClearPosNSize", resourceCulture);
            }
        }

        public static string GIDS_optionsIntendedForSdkUsersOnly
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_optionsIntendedForSdkUsersOnly", resourceCulture);
            }
        }

        public static string GIDS_optionsIntendedForSdkUsersOnly2
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_optionsIntendedForSdkUsersOnly2", resourceCulture);
            }
        }

        public static string GIDS_OptionsSerialMismatch
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OptionsSerialMismatch", resourceCulture);
            }
        }

        public static string GIDS_optionsToolsMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_optionsToolsMenuItem", resourceCulture);
            }
        }

        public static string GIDS_optionsUpdateCompleted
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_optionsUpdateCompleted", resourceCulture);
            }
        }

        public static string GIDS_osScheduled
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_osScheduled", resourceCulture);
            }
        }

        public static string GIDS_OutOfMemoryInGraphing
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OutOfMemoryInGraphing", resourceCulture);
            }
        }

        public static string GIDS_over
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_over", resourceCulture);
            }
        }

        public static string GIDS_overall
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_overall", resourceCulture);
            }
        }

        public static string GIDS_OVERALL_DATA
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_OVERALL_DATA", resourceCulture);
            }
        }

        public static string GIDS_overallBroadbandData
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_overallBroadbandData", resourceCulture);
            }
        }

        public static string GIDS_overallFullSpectra
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_overallFullSpectra", resourceCulture);
            }
        }

        public static string GIDS_overallMeasurement
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_overallMeasurement", resourceCulture);
            }
        }

        public static string GIDS_overallSettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_overallSettings", resourceCulture);
            }
        }

        public static string GIDS_overallThirdSpectra
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_overallThirdSpectra", resourceCulture);
            }
        }

        public static string GIDS_overload
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_overload", resourceCulture);
            }
        }

        public static string GIDS_MODE_NOT_AVAILABLE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MODE_NOT_AVAILABLE", resourceCulture);
            }
        }

        public static string GIDS_MODE_VIBRATION
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MODE_VIBRATION", resourceCulture);
            }
        }

        public static string GIDS_MODE_WHOLE_BODY
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MODE_WHOLE_BODY", resourceCulture);
            }
        }

        public static string GIDS_MODEL
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_MODEL", resourceCulture);
            }
        }

        public static string GIDS_Model831
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_Model831", resourceCulture);
            }
        }

        public static string GIDS_Model831C
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_Model831C", resourceCulture);
            }
        }

        public static string GIDS_modelNumber
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_modelNumber", resourceCulture);
            }
        }

        public static string GIDS_modem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("GIDS_modem", resourceCulture);
            }
        }
    }
}
