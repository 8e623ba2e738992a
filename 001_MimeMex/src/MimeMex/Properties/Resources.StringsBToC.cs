/*
 * Exposes a run of localized-text keys as static read-only string properties on the partial
 * Resources class. Each getter passes its own name to Resources.ResourceManager.GetString and
 * returns whatever that lookup yields. Callers read a property such as Resources.GIDS_CANCEL
 * instead of passing a raw key string, so the compiler checks the key at every use site. No state
 * is kept here and each read goes to ResourceManager anew, so there is no call order to respect
 * beyond ResourceManager being reachable when a property is read.
 */
namespace BrireTo.SDK.MimeMex.Properties
{
	public partial class Resources
	{
		/// <summary>
		/// nameof(GIDS_barometerLow) is evaluated at compile time to the literal
		/// "GIDS_barometerLow", so the lookup key is exactly the property's identifier. Renaming
		/// the property with a refactoring tool silently changes the key, and the resource entry
		/// must then be renamed to match.
		/// </summary>
		public static string GIDS_barometerLow
		{
			get
			{
				// GetString runs on every read and its result is returned unchanged. Nothing here
				// caches it, so two reads can differ if the lookup's outcome changes in between.
				// No null check, default text or other fallback is applied in this getter.
				return Resources.ResourceManager.GetString(nameof(GIDS_barometerLow));
			}
		}

		/// <summary>
		/// The GIDS_BAT_ properties each pass a distinct literal, so each can carry its own text.
		/// For example, reading Resources.GIDS_BAT_CHARGED runs GetString("GIDS_BAT_CHARGED") and
		/// touches no other key.
		/// </summary>
		public static string GIDS_BAT_CHARGED
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BAT_CHARGED));
			}
		}

		public static string GIDS_BAT_CHARGING
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BAT_CHARGING));
			}
		}

		public static string GIDS_BAT_DISCHARGING
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BAT_DISCHARGING));
			}
		}

		public static string GIDS_BAT_ERROR
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BAT_ERROR));
			}
		}

		public static string GIDS_BAT_LOW
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BAT_LOW));
			}
		}

		public static string GIDS_BAT_MISSING
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BAT_MISSING));
			}
		}

		/// <summary>
		/// GIDS_battery and GIDS_BATTERY_CHARGE share a stem but differ in casing and suffix. The
		/// key is handed over with its exact casing, so this property asks for "GIDS_battery" and
		/// not "GIDS_BATTERY".
		/// </summary>
		public static string GIDS_battery
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_battery));
			}
		}

		public static string GIDS_BATTERY_CHARGE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BATTERY_CHARGE));
			}
		}

		public static string GIDS_BATTERY_VOLTAGE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BATTERY_VOLTAGE));
			}
		}

		/// <summary>
		/// GIDS_batteryEstimatedRunTimeStart and GIDS_batteryEstimatedRunTimeStop are separate
		/// lookups. Reading both costs two GetString calls, one per key, and each entry can be
		/// changed without affecting the other.
		/// </summary>
		public static string GIDS_batteryEstimatedRunTimeStart
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_batteryEstimatedRunTimeStart));
			}
		}

		public static string GIDS_batteryEstimatedRunTimeStop
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_batteryEstimatedRunTimeStop));
			}
		}

		/// <summary>
		/// The property is static and has only a getter, so callers cannot assign a replacement
		/// string. Changing the text returned means changing the resource entry keyed
		/// "GIDS_BAUDRATE", not this code.
		/// </summary>
		public static string GIDS_BAUDRATE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BAUDRATE));
			}
		}

		public static string GIDS_beforeMeasurement
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_beforeMeasurement));
			}
		}

		public static string GIDS_BEGINNING_FILE_DOWNLOAD
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BEGINNING_FILE_DOWNLOAD));
			}
		}

		public static string GIDS_beginningUpgrade
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_beginningUpgrade));
			}
		}

		public static string GIDS_binMax
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_binMax));
			}
		}

		/// <summary>
		/// GIDS_BLE and the GIDS_BLE_-prefixed properties after it are independent keys. The lookup
		/// is by whole name, so GIDS_BLE never yields the text stored for GIDS_BLE_DETECTED or
		/// GIDS_BLE_NOT_DETECTED.
		/// </summary>
		public static string GIDS_BLE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BLE));
			}
		}

		public static string GIDS_BLE_ALREADY_CONFIGURED
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BLE_ALREADY_CONFIGURED));
			}
		}

		public static string GIDS_BLE_DETECTED
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BLE_DETECTED));
			}
		}

		public static string GIDS_BLE_NOT_DETECTED
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BLE_NOT_DETECTED));
			}
		}

		/// <summary>
		/// GIDS_BLEAuthKey and GIDS_bLEAuthorizationKey differ in more than case, and each passes
		/// its identifier as written, including the lowercase leading b of the second. Renaming
		/// either one to match the other would change which entry that property reads.
		/// </summary>
		public static string GIDS_BLEAuthKey
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BLEAuthKey));
			}
		}

		public static string GIDS_bLEAuthorizationKey
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_bLEAuthorizationKey));
			}
		}

		public static string GIDS_BluetoothDisabled
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BluetoothDisabled));
			}
		}

		public static string GIDS_BluetoothRequiredBLE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BluetoothRequiredBLE));
			}
		}

		public static string GIDS_Both
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_Both));
			}
		}

		public static string GIDS_Broadband
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_Broadband));
			}
		}

		public static string GIDS_browse
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_browse));
			}
		}

		public static string GIDS_btnClearSize
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_btnClearSize));
			}
		}

		public static string GIDS_bufferedData
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_bufferedData));
			}
		}

		public static string GIDS_bufferLength
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_bufferLength));
			}
		}

		/// <summary>
		/// Each of the three GIDS_BUILDING_ getters touches only its own key. If one entry is
		/// absent from the resources, only that property's result is affected and the other two
		/// still resolve.
		/// </summary>
		public static string GIDS_BUILDING_MULTIPLE_RECORDS
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BUILDING_MULTIPLE_RECORDS));
			}
		}

		public static string GIDS_BUILDING_SPREADSHEET_WAIT
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BUILDING_SPREADSHEET_WAIT));
			}
		}

		public static string GIDS_BUILDING_SPREADSHEETS
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_BUILDING_SPREADSHEETS));
			}
		}

		public static string GIDS_bump
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_bump));
			}
		}

		public static string GIDS_CAL_SETTINGS_FAILED_TO_WRITE
		{
			get
			{
				// GIDS_CAL_SETTINGS_FAILED_TO_WRITE and GIDS_CERT_SETTINGS_FAILED_TO_WRITE further
				// down follow the same pattern but are unrelated lookups. Editing one entry's text
				// leaves the other as it was.
				return Resources.ResourceManager.GetString(nameof(GIDS_CAL_SETTINGS_FAILED_TO_WRITE));
			}
		}

		public static string GIDS_calCheck
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calCheck));
			}
		}

		public static string GIDS_calculatedSensitivity
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calculatedSensitivity));
			}
		}

		public static string GIDS_calFrequencyHistoryView
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calFrequencyHistoryView));
			}
		}

		public static string GIDS_calHistMayNotHaveLoaded
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calHistMayNotHaveLoaded));
			}
		}

		public static string GIDS_calHistoryFileCorrupt
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calHistoryFileCorrupt));
			}
		}

		public static string GIDS_calHistoryFileEntryCorrupt
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calHistoryFileEntryCorrupt));
			}
		}

		/// <summary>
		/// GIDS_calibrate and the GIDS_CALIBRATE_ properties below differ in casing as well as
		/// suffix. For example, reading GIDS_calibrate asks for "GIDS_calibrate", while reading
		/// GIDS_CALIBRATE_DATAVIEW_PROCEED asks for "GIDS_CALIBRATE_DATAVIEW_PROCEED".
		/// </summary>
		public static string GIDS_calibrate
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrate));
			}
		}

		public static string GIDS_CALIBRATE_DATAVIEW
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CALIBRATE_DATAVIEW));
			}
		}

		public static string GIDS_CALIBRATE_DATAVIEW_PROCEED
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CALIBRATE_DATAVIEW_PROCEED));
			}
		}

		public static string GIDS_CALIBRATE_DATAVIEW_RECOVER
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CALIBRATE_DATAVIEW_RECOVER));
			}
		}

		public static string GIDS_CALIBRATE_DATAVIEW_WRONG_VIEW
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CALIBRATE_DATAVIEW_WRONG_VIEW));
			}
		}

		public static string GIDS_CALIBRATE_SAVE_ANYWAY
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CALIBRATE_SAVE_ANYWAY));
			}
		}

		public static string GIDS_CALIBRATION_FAILED
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CALIBRATION_FAILED));
			}
		}

		public static string GIDS_CALIBRATION_HISTORIES
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CALIBRATION_HISTORIES));
			}
		}

		public static string GIDS_calibrationChange
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrationChange));
			}
		}

		public static string GIDS_calibrationCheckData
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrationCheckData));
			}
		}

		public static string GIDS_calibrationCheckHistory
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrationCheckHistory));
			}
		}

		public static string GIDS_calibrationCheckHistoryFor
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrationCheckHistoryFor));
			}
		}

		public static string GIDS_CalibrationDate
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CalibrationDate));
			}
		}

		public static string GIDS_calibrationDeviation
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrationDeviation));
			}
		}

		public static string GIDS_calibrationHistoriesTooltip
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrationHistoriesTooltip));
			}
		}

		/// <summary>
		/// GIDS_calibrationHistory and GIDS_calibrationHistoryFor are matched as full keys. The
		/// shorter key is not a fallback for the longer one, so each needs its own resource entry.
		/// </summary>
		public static string GIDS_calibrationHistory
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrationHistory));
			}
		}

		public static string GIDS_calibrationHistoryFor
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrationHistoryFor));
			}
		}

		public static string GIDS_CalibrationLevel
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CalibrationLevel));
			}
		}

		public static string GIDS_calibrationSpectrum
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrationSpectrum));
			}
		}

		public static string GIDS_calibrator
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrator));
			}
		}

		public static string GIDS_calibratorLevel
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibratorLevel));
			}
		}

		public static string GIDS_calibrators
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_calibrators));
			}
		}

		/// <summary>
		/// GIDS_CANCEL is a plain static call that any number of callers can make. The getter holds
		/// no lock and writes no field, so concurrent reads share nothing in this code beyond the
		/// ResourceManager call itself.
		/// </summary>
		public static string GIDS_CANCEL
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANCEL));
			}
		}

		public static string GIDS_CANCEL_CALIBRATION
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANCEL_CALIBRATION));
			}
		}

		public static string GIDS_CANCEL_DOWNLOAD
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANCEL_DOWNLOAD));
			}
		}

		public static string GIDS_CANCELLED_CONNECTION
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANCELLED_CONNECTION));
			}
		}

		public static string GIDS_cancelMarineMammalsProcessingTooltip
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_cancelMarineMammalsProcessingTooltip));
			}
		}

		public static string GIDS_CancelStartTimeTooltip
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CancelStartTimeTooltip));
			}
		}

		public static string GIDS_CANNOT_SAVE_TO_FILE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANNOT_SAVE_TO_FILE));
			}
		}

		public static string GIDS_cannotSortThisWorksheet
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_cannotSortThisWorksheet));
			}
		}

		public static string GIDS_CANT_CHANGE_MODE_WHEN_LOCKED
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANT_CHANGE_MODE_WHEN_LOCKED));
			}
		}

		public static string GIDS_CANT_CHANGE_MODE_WHILE_RUN_PENDING
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANT_CHANGE_MODE_WHILE_RUN_PENDING));
			}
		}

		public static string GIDS_CANT_CLOSE_SETUP_MANAGER
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANT_CLOSE_SETUP_MANAGER));
			}
		}

		public static string GIDS_CANT_CLOSE_SPREADSHEET_WHILE_PROCESSING
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANT_CLOSE_SPREADSHEET_WHILE_PROCESSING));
			}
		}

		public static string GIDS_CANT_DL_FILES_DIFF_MODES
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANT_DL_FILES_DIFF_MODES));
			}
		}

		public static string GIDS_CANT_RENAME_METER
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANT_RENAME_METER));
			}
		}

		public static string GIDS_CANT_STREAM
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CANT_STREAM));
			}
		}

		public static string GIDS_cantDragToProjects
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_cantDragToProjects));
			}
		}

		public static string GIDS_cause
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_cause));
			}
		}

		public static string GIDS_CERT_NOT_VERIFIED
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CERT_NOT_VERIFIED));
			}
		}

		public static string GIDS_CERT_SETTINGS_FAILED_TO_WRITE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CERT_SETTINGS_FAILED_TO_WRITE));
			}
		}

		public static string GIDS_CERT_UPLOAD_COMPLETE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CERT_UPLOAD_COMPLETE));
			}
		}

		public static string GIDS_CERT_UPLOAD_FAILED
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CERT_UPLOAD_FAILED));
			}
		}

		public static string GIDS_CERTIFICATE_DETAILS
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CERTIFICATE_DETAILS));
			}
		}

		public static string GIDS_CERTIFICATION_INTERVAL
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CERTIFICATION_INTERVAL));
			}
		}

		public static string GIDS_CERTIFICATION_REMINDER
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CERTIFICATION_REMINDER));
			}
		}

		public static string GIDS_certMicSensitivity
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_certMicSensitivity));
			}
		}

		public static string GIDS_Change
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_Change));
			}
		}

		/// <summary>
		/// GIDS_CHANGE_LANG_MSG, GIDS_ChangeLanguage and GIDS_ConfirmLanguageChange at the end of
		/// the class are three separate keys. Each has its own casing and word order, and GetString
		/// receives each spelling exactly as the identifier is written.
		/// </summary>
		public static string GIDS_CHANGE_LANG_MSG
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CHANGE_LANG_MSG));
			}
		}

		public static string GIDS_ChangeLanguage
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_ChangeLanguage));
			}
		}

		public static string GIDS_changesWereSavedTo
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_changesWereSavedTo));
			}
		}

		public static string GIDS_ChangingServiceNeedsAdmin
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_ChangingServiceNeedsAdmin));
			}
		}

		public static string GIDS_ChangsWillCauseRestart
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_ChangsWillCauseRestart));
			}
		}

		public static string GIDS_charactersWereRemoved
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_charactersWereRemoved));
			}
		}

		public static string GIDS_chargerBatteryType
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chargerBatteryType));
			}
		}

		public static string GIDS_chargerCurrent
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chargerCurrent));
			}
		}

		public static string GIDS_chargerFault
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chargerFault));
			}
		}

		public static string GIDS_chargerOverVoltage
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chargerOverVoltage));
			}
		}

		public static string GIDS_chargerTemperature
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chargerTemperature));
			}
		}

		public static string GIDS_chartSpectrogram
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chartSpectrogram));
			}
		}

		public static string GIDS_checkAll
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_checkAll));
			}
		}

		public static string GIDS_chooseFile
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chooseFile));
			}
		}

		public static string GIDS_chooseFirmwareFile
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chooseFirmwareFile));
			}
		}

		public static string GIDS_chooseIntEtFile
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chooseIntEtFile));
			}
		}

		public static string GIDS_chooseOptionsFile
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_chooseOptionsFile));
			}
		}

		public static string GIDS_ChooseStartTime
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_ChooseStartTime));
			}
		}

		/// <summary>
		/// GIDS_clear and GIDS_CLEAR_SETTINGS differ only in casing of the shared stem plus a
		/// suffix. Both are resolved independently, so the lowercase key's entry says nothing about
		/// the uppercase one's.
		/// </summary>
		public static string GIDS_clear
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_clear));
			}
		}

		public static string GIDS_CLEAR_SETTINGS
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLEAR_SETTINGS));
			}
		}

		public static string GIDS_CLEAR_TCP_CONFIRM_TEXT
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLEAR_TCP_CONFIRM_TEXT));
			}
		}

		public static string GIDS_CLEAR_TCP_CONFIRM_TITLE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLEAR_TCP_CONFIRM_TITLE));
			}
		}

		public static string GIDS_CLEAR_TCP_TOOLTIP
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLEAR_TCP_TOOLTIP));
			}
		}

		public static string GIDS_clearAll
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_clearAll));
			}
		}

		public static string GIDS_clearNoShowFlags
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_clearNoShowFlags));
			}
		}

		public static string GIDS_CLICK_TO_VIEW_CHARTS
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLICK_TO_VIEW_CHARTS));
			}
		}

		public static string GIDS_CLICK_TO_VIEW_SPREADSHEETS
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLICK_TO_VIEW_SPREADSHEETS));
			}
		}

		public static string GIDS_clickDragZoom
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_clickDragZoom));
			}
		}

		public static string GIDS_clickTransferButtonToInitiatePush
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_clickTransferButtonToInitiatePush));
			}
		}

		/// <summary>
		/// GIDS_close and the GIDS_CLOSE_ and GIDS_close- properties that follow each make their
		/// own lookup. No getter derives its text from another's result.
		/// </summary>
		public static string GIDS_close
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_close));
			}
		}

		public static string GIDS_CLOSE_APPLICATION
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLOSE_APPLICATION));
			}
		}

		public static string GIDS_CLOSE_CAL_HISTORIES
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLOSE_CAL_HISTORIES));
			}
		}

		public static string GIDS_CLOSE_DATA_EXPLORER
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLOSE_DATA_EXPLORER));
			}
		}

		public static string GIDS_CLOSE_FILE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLOSE_FILE));
			}
		}

		/// <summary>
		/// The getter returns the stored text as is and does no formatting. If that text holds
		/// format placeholders, filling them is left to the caller.
		/// </summary>
		public static string GIDS_CLOSE_FILE_WITH_NAME
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLOSE_FILE_WITH_NAME));
			}
		}

		public static string GIDS_CLOSE_SETUP_MGR
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLOSE_SETUP_MGR));
			}
		}

		public static string GIDS_CLOSE_TAB
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLOSE_TAB));
			}
		}

		public static string GIDS_CLOSE_TO_APPLY_LICENSING
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLOSE_TO_APPLY_LICENSING));
			}
		}

		public static string GIDS_closeActiveTabFileMenuItem
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_closeActiveTabFileMenuItem));
			}
		}

		public static string GIDS_closeAllDataFiles
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_closeAllDataFiles));
			}
		}

		public static string GIDS_closeAllDataFilesTooltip
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_closeAllDataFilesTooltip));
			}
		}

		public static string GIDS_closeFilesBeforeRename
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_closeFilesBeforeRename));
			}
		}

		public static string GIDS_closeMetersAndProceed
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_closeMetersAndProceed));
			}
		}

		public static string GIDS_CLOSING_UNIDENTIFIED_TAB
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CLOSING_UNIDENTIFIED_TAB));
			}
		}

		public static string GIDS_collectionsPaneContextMenulTooltip
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_collectionsPaneContextMenulTooltip));
			}
		}

		public static string GIDS_collectionsPanelTooltip
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_collectionsPanelTooltip));
			}
		}

		public static string GIDS_combinedMeterName
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_combinedMeterName));
			}
		}

		public static string GIDS_comma
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_comma));
			}
		}

		public static string GIDS_commandLineParmError
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_commandLineParmError));
			}
		}

		public static string GIDS_commandLineParmsIncorrect
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_commandLineParmsIncorrect));
			}
		}

		public static string GIDS_commandLineSettings
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_commandLineSettings));
			}
		}

		/// <summary>
		/// GIDS_commentInsertedAtRight and GIDS_commentWillBeInsertedAtRight are separate keys with
		/// separate entries. Reading one never returns the other's text.
		/// </summary>
		public static string GIDS_commentInsertedAtRight
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_commentInsertedAtRight));
			}
		}

		public static string GIDS_comments
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_comments));
			}
		}

		public static string GIDS_commentsInsertedOnlyInFollowing
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_commentsInsertedOnlyInFollowing));
			}
		}

		public static string GIDS_commentsOnlyOnRowsWithData
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_commentsOnlyOnRowsWithData));
			}
		}

		public static string GIDS_commentWillBeInsertedAtRight
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_commentWillBeInsertedAtRight));
			}
		}

		public static string GIDS_communication
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_communication));
			}
		}

		public static string GIDS_communityNoise
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_communityNoise));
			}
		}

		public static string GIDS_compass
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_compass));
			}
		}

		public static string GIDS_COMPLETED_DOWNLOADING_SELECTED_FILES
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_COMPLETED_DOWNLOADING_SELECTED_FILES));
			}
		}

		public static string GIDS_CONFIG_BLE_BODY
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CONFIG_BLE_BODY));
			}
		}

		public static string GIDS_CONFIG_BLE_TITLE
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_CONFIG_BLE_TITLE));
			}
		}

		public static string GIDS_ConfigurationFolderLabel
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_ConfigurationFolderLabel));
			}
		}

		public static string GIDS_ConfigurationInstruction
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_ConfigurationInstruction));
			}
		}

		public static string GIDS_configurationSelect
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_configurationSelect));
			}
		}

		public static string GIDS_confirm
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_confirm));
			}
		}

		public static string GIDS_confirmClearConnectionsTableEntries
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_confirmClearConnectionsTableEntries));
			}
		}

		/// <summary>
		/// A key added to this class needs the same shape: a static get-only property whose getter
		/// passes nameof of itself. It also needs a resource entry under the same name, or the
		/// getter's lookup has nothing stored under that key.
		/// </summary>
		public static string GIDS_ConfirmLanguageChange
		{
			get
			{
				return Resources.ResourceManager.GetString(nameof(GIDS_ConfirmLanguageChange));
			}
		}
	}
}
