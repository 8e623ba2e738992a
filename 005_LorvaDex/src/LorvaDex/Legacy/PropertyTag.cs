/*
 * Assigns each setting a 32-bit tag built from four ASCII characters, with the first in the high
 * byte. For OverallTitle, 'O' 0x4F, 'T' 0x54, '0' 0x30 and '1' 0x31 pack into 0x4F543031. The
 * first two characters mostly group related settings, such as RM, TH, EV, CA and CB, while the
 * last two number the members within a group. Declaration order follows topic, not value, so
 * nothing may rely on the members being sorted by number. Every first character is below 0x80, so
 * the shifted int stays positive.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum PropertyTag
   {
      /// <summary>
      /// Each (byte) cast keeps the character code, which C# promotes to int before the shift; the
      /// last character needs no cast because a char already widens to int.
      /// </summary>
      OverallTitle =               ((byte)'O' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '1', // 0x4F54_3031
      /// <summary>
      /// Member order is not numeric: StableTime, RM03, is declared before RunTime, RM02, and
      /// RunMode, RM01, so lookups must go by value, not by position.
      /// </summary>
      StableTime =                 ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '3', // 0x524D_3033
      RunTime =                    ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '2', // 0x524D_3032
      RunMode =                    ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '1', // 0x524D_3031
      StableLevel =                ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '4', // 0x524D_3034
      MeasurementHistory =         ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '5', // 0x524D_3035
      MeasurementCounts =          ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '6', // 0x524D_3036
      IntervalTime =               ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '7', // 0x524D_3037
      /// <summary>
      /// RM09 is declared ahead of RM08, DailyStore, and the RM run continues with RM19 to RM21
      /// before the timer tags RM10 to RM18 below.
      /// </summary>
      IntervalClockSync =          ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '9', // 0x524D_3039
      DailyStore =                 ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '8', // 0x524D_3038
      /// <summary>
      /// The third character moves to '1' here, so this value is numerically above every timer tag
      /// from RM10 to RM18 that is declared later.
      /// </summary>
      DailyStoreTime =             ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '9', // 0x524D_3139
      DailyCalCheck =              ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'2' << 8) | '0', // 0x524D_3230
      DailyCalCheckTime =          ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'2' << 8) | '1', // 0x524D_3231

      /// <summary>
      /// The timer block runs from RM10 to RM18; member names mix Time and Timer prefixes, so
      /// reference them exactly as written.
      /// </summary>
      TimeStartDate =              ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '0', // 0x524D_3130
      TimerStopDate =              ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '1', // 0x524D_3131
      TimerStartTime1 =            ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '2', // 0x524D_3132
      TimeStartTime2 =             ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '3', // 0x524D_3133
      TimerStartTime3 =            ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '4', // 0x524D_3134
      TimeStopTime1 =              ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '5', // 0x524D_3135
      TimeStopTime2 =              ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '6', // 0x524D_3136
      TimeStopTime3 =              ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '7', // 0x524D_3137
      /// <summary>
      /// RM18 follows the three start and three stop times, RM12 to RM17.
      /// </summary>
      NumBlockTimers =             ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'1' << 8) | '8', // 0x524D_3138
      /// <summary>
      /// RM22 ends the RM group and holds its highest value.
      /// </summary>
      LnTableEnable =              ((byte)'R' << 24) | ((byte)'M' << 16) | ((byte)'2' << 8) | '2', // 0x524D_3232

      /// <summary>
      /// TH tags fall into two numbered runs: TH01 to TH05 for time history and TH21 to TH23 for
      /// stream history.
      /// </summary>
      TimeHistoryEnable =          ((byte)'T' << 24) | ((byte)'H' << 16) | ((byte)'0' << 8) | '1', // 0x5448_3031
      TimeHistoryPeriod =          ((byte)'T' << 24) | ((byte)'H' << 16) | ((byte)'0' << 8) | '2', // 0x5448_3032
      TimeHistoryOptions1 =        ((byte)'T' << 24) | ((byte)'H' << 16) | ((byte)'0' << 8) | '3', // 0x5448_3033
      TimeHistoryOptions2 =        ((byte)'T' << 24) | ((byte)'H' << 16) | ((byte)'0' << 8) | '4', // 0x5448_3034
      TimeHistoryOptions3 =        ((byte)'T' << 24) | ((byte)'H' << 16) | ((byte)'0' << 8) | '5', // 0x5448_3035
      StreamHistoryEnable =        ((byte)'T' << 24) | ((byte)'H' << 16) | ((byte)'2' << 8) | '1', // 0x5448_3231
      StreamHistoryPeriod =        ((byte)'T' << 24) | ((byte)'H' << 16) | ((byte)'2' << 8) | '2', // 0x5448_3232
      StreamHistoryOptions =       ((byte)'T' << 24) | ((byte)'H' << 16) | ((byte)'2' << 8) | '3', // 0x5448_3233

      /// <summary>
      /// EV tags are spread over several clusters in this enum, with EV02 to EV19 grouped by topic
      /// rather than by number.
      /// </summary>
      EventHistoryEnable =         ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '3', // 0x4556_3133
      EventTimeHistoryEnable =     ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '4', // 0x4556_3134
      EventTimeHistorySpectraEnable = ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '6', // 0x4556_3136
      /// <summary>
      /// EV05 is declared after EV16, so source order says nothing about numeric order.
      /// </summary>
      EventMinDuration =           ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'0' << 8) | '5', // 0x4556_3035
      EventTriggerMethod =         ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'0' << 8) | '9', // 0x4556_3039
      EventContinuationPeriod =    ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'0' << 8) | '6', // 0x4556_3036
      EventTimeHistoryPeriod =     ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '0', // 0x4556_3130

      /// <summary>
      /// MK01 to MK04 run in order with no gaps.
      /// </summary>
      MarkerNames =                ((byte)'M' << 24) | ((byte)'K' << 16) | ((byte)'0' << 8) | '1', // 0x4D4B_3031
      MarkerAudioRecord =          ((byte)'M' << 24) | ((byte)'K' << 16) | ((byte)'0' << 8) | '2', // 0x4D4B_3032
      MarkerPreRecordPeriod =      ((byte)'M' << 24) | ((byte)'K' << 16) | ((byte)'0' << 8) | '3', // 0x4D4B_3033
      MarkerRecordPeriod =         ((byte)'M' << 24) | ((byte)'K' << 16) | ((byte)'0' << 8) | '4', // 0x4D4B_3034

      /// <summary>
      /// DN01 to DN05: three period tags followed by two penalty tags, consecutive and in order.
      /// </summary>
      DayTime =                    ((byte)'D' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '1', // 0x444E_3031
      EveningTime =                ((byte)'D' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '2', // 0x444E_3032
      NightTime =                  ((byte)'D' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '3', // 0x444E_3033
      EveningPenalty =             ((byte)'D' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '4', // 0x444E_3034
      NightPenalty =               ((byte)'D' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '5', // 0x444E_3035

      /// <summary>
      /// EV15, EV11 and EV12 return to the EV prefix after the DN group, so the EV values are not
      /// contiguous in the source.
      /// </summary>
      EventSnapshotEnable =        ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '5', // 0x4556_3135
      EventSnapshotPeriod =        ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '1', // 0x4556_3131
      EventPreTriggerPeriod =      ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '2', // 0x4556_3132
      /// <summary>
      /// MS01 to MS03 are here; MS04 is declared separately below as SnapshotSampleRate.
      /// </summary>
      MeasurementSnapshotEnable =  ((byte)'M' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '1', // 0x4D53_3031
      MeasurementSnapshotPeriod =  ((byte)'M' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '2', // 0x4D53_3032
      MeasurementLevelTable =      ((byte)'M' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '3', // 0x4D53_3033

      /// <summary>
      /// FN01 starts the file tags; FN02 to FN04, which are CurrentFileIndex, FileExtension and
      /// FileExists, are declared near the end.
      /// </summary>
      FileName =                   ((byte)'F' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '1', // 0x464E_3031
      FreqWeighting =              ((byte)'F' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '1', // 0x4657_3031
      /// <summary>
      /// PW10 shares the PW prefix with the power tags PW01 to PW06 further down; only the last two
      /// characters tell them apart.
      /// </summary>
      PeakWeighting =              ((byte)'P' << 24) | ((byte)'W' << 16) | ((byte)'1' << 8) | '0', // 0x5057_3130
      DetWeighting =               ((byte)'D' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '1', // 0x4457_3031
      SlmGain =                    ((byte)'G' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '0', // 0x474E_3030
      /// <summary>
      /// Uses DW02, the DW prefix of DetWeighting.
      /// </summary>
      IntegrationInput =           ((byte)'D' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '2', // 0x4457_3032
      LnPercentiles =              ((byte)'L' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '2', // 0x4C4E_3032

      /// <summary>
      /// Characters O, B, 0 and 2 give 0x4F423032. The name matches the ObaBandwidth enum in this
      /// namespace, but here it is only a tag value.
      /// </summary>
      ObaBandwidth =               ((byte)'O' << 24) | ((byte)'B' << 16) | ((byte)'0' << 8) | '2',
      /// <summary>
      /// O, B, 0 and 5 give 0x4F423035; it is declared before OB07 and OB06, out of numeric order.
      /// </summary>
      ObaRange =                   ((byte)'O' << 24) | ((byte)'B' << 16) | ((byte)'0' << 8) | '5',
      /// <summary>
      /// O, B, 0 and 7 give 0x4F423037, the largest OB value.
      /// </summary>
      ObaMaxMode =                 ((byte)'O' << 24) | ((byte)'B' << 16) | ((byte)'0' << 8) | '7',
      /// <summary>
      /// O, B, 0 and 6 give 0x4F423036.
      /// </summary>
      ObaWeighting =               ((byte)'O' << 24) | ((byte)'B' << 16) | ((byte)'0' << 8) | '6',

      /// <summary>
      /// 'D' 0x44, 'S' 0x53, '0' 0x30 and '6' 0x36 give 0x44533036; the DS group begins its
      /// declarations at DS06, not at its lowest number.
      /// </summary>
      DoseName =                   ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '6',
      /// <summary>
      /// D, S, 0 and 2 give 0x44533032, the lowest DS value.
      /// </summary>
      DoseThreshold =              ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '2',
      /// <summary>
      /// D, S, 0 and 7 give 0x44533037, the largest value in the DS group.
      /// </summary>
      DoseThresholdEnable =        ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '7',
      /// <summary>
      /// D, S, 0 and 3 give 0x44533033.
      /// </summary>
      DoseExchangeRate =           ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '3',
      /// <summary>
      /// D, S, 0 and 4 give 0x44533034.
      /// </summary>
      DoseCriterionLevel =         ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '4',
      /// <summary>
      /// D, S, 0 and 5 give 0x44533035.
      /// </summary>
      DoseCriterionTime =          ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '5',

      /// <summary>
      /// EV02 to EV04, together with EV07 and EV08 below, sit here, apart from the other EV tags.
      /// </summary>
      EventFreqWeighting =         ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'0' << 8) | '3', // 0x4556_3033
      EventDetWeighting =          ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'0' << 8) | '4', // 0x4556_3034
      EventLevel =                 ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'0' << 8) | '2', // 0x4556_3032
      EventDynamicTriggerOffset =  ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'0' << 8) | '7', // 0x4556_3037
      EventDynamicResponse =       ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'0' << 8) | '8', // 0x4556_3038

      /// <summary>
      /// WND1 to WND7 use the letter D as the third character, so their third byte is 0x44 rather
      /// than the 0x30 to 0x39 digit range of most tags.
      /// </summary>
      WindScale =                  ((byte)'W' << 24) | ((byte)'N' << 16) | ((byte)'D' << 8) | '1', // 0x574E_4431
      WindUnits =                  ((byte)'W' << 24) | ((byte)'N' << 16) | ((byte)'D' << 8) | '2', // 0x574E_4432
      WindDirection =              ((byte)'W' << 24) | ((byte)'N' << 16) | ((byte)'D' << 8) | '3', // 0x574E_4433
      WindThreshold =              ((byte)'W' << 24) | ((byte)'N' << 16) | ((byte)'D' << 8) | '4', // 0x574E_4434
      WindLevel =                  ((byte)'W' << 24) | ((byte)'N' << 16) | ((byte)'D' << 8) | '5', // 0x574E_4435
      WindHysteresis =             ((byte)'W' << 24) | ((byte)'N' << 16) | ((byte)'D' << 8) | '6', // 0x574E_4436
      WindPause =                  ((byte)'W' << 24) | ((byte)'N' << 16) | ((byte)'D' << 8) | '7', // 0x574E_4437

      /// <summary>
      /// AD11 to AD14 and AD21 to AD24 encode the channel in the third character and the field in
      /// the fourth; for example, Adc2Offset is 'A', 'D', '2', '2'.
      /// </summary>
      Adc1Scale =                  ((byte)'A' << 24) | ((byte)'D' << 16) | ((byte)'1' << 8) | '1', // 0x4144_3131
      Adc1Offset =                 ((byte)'A' << 24) | ((byte)'D' << 16) | ((byte)'1' << 8) | '2', // 0x4144_3132
      Adc1Units =                  ((byte)'A' << 24) | ((byte)'D' << 16) | ((byte)'1' << 8) | '3', // 0x4144_3133
      Adc1Description =            ((byte)'A' << 24) | ((byte)'D' << 16) | ((byte)'1' << 8) | '4', // 0x4144_3134

      Adc2Scale =                  ((byte)'A' << 24) | ((byte)'D' << 16) | ((byte)'2' << 8) | '1', // 0x4144_3231
      Adc2Offset =                 ((byte)'A' << 24) | ((byte)'D' << 16) | ((byte)'2' << 8) | '2', // 0x4144_3232
      Adc2Units =                  ((byte)'A' << 24) | ((byte)'D' << 16) | ((byte)'2' << 8) | '3', // 0x4144_3233
      Adc2Description =            ((byte)'A' << 24) | ((byte)'D' << 16) | ((byte)'2' << 8) | '4', // 0x4144_3234

      /// <summary>
      /// SR01 and SR02 bracket SnapshotSampleRate, which uses MS04 from the snapshot group instead
      /// of an SR code.
      /// </summary>
      SrSampleRate =               ((byte)'S' << 24) | ((byte)'R' << 16) | ((byte)'0' << 8) | '1', // 0x5352_3031
      SnapshotSampleRate =         ((byte)'M' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '4', // 0x4D53_3034
      SrRange =                    ((byte)'S' << 24) | ((byte)'R' << 16) | ((byte)'0' << 8) | '2', // 0x5352_3032
      SpectralLn =                 ((byte)'L' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '3', // 0x4C4E_3033

      /// <summary>
      /// EV17 to EV19 are the highest values in the EV group.
      /// </summary>
      EventTimeHistoryMaxSamples = ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '7', // 0x4556_3137
      EventTimeHistoryPreTrigger = ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '8', // 0x4556_3138
      EventTimeHistoryPostTrigger= ((byte)'E' << 24) | ((byte)'V' << 16) | ((byte)'1' << 8) | '9', // 0x4556_3139

      /// <summary>
      /// AD01 shares the AD prefix with the Adc channel tags; only the '0' in the third character
      /// separates it from the Adc1 and Adc2 tags.
      /// </summary>
      WeatherEnable =              ((byte)'A' << 24) | ((byte)'D' << 16) | ((byte)'0' << 8) | '1', // 0x4144_3031
      InstrumentMode =             ((byte)'I' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '1', // 0x494D_3031

      /// <summary>
      /// From here to Rt60SamplePeriod most tags use a two-letter prefix of their own, such as EX,
      /// LF, HF, NT and NA, so these settings do not share a common prefix.
      /// </summary>
      RaExitTime =                 ((byte)'E' << 24) | ((byte)'X' << 16) | ((byte)'0' << 8) | '1', // 0x4558_3031
      RaLowestFreq =               ((byte)'L' << 24) | ((byte)'F' << 16) | ((byte)'0' << 8) | '1', // 0x4C46_3031
      RaHighestFreq =              ((byte)'H' << 24) | ((byte)'F' << 16) | ((byte)'0' << 8) | '1', // 0x4846_3031
      Rt60NoiseType =              ((byte)'N' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '1', // 0x4E54_3031
      Rt60NoiseAttenuation =       ((byte)'N' << 24) | ((byte)'A' << 16) | ((byte)'0' << 8) | '1', // 0x4E41_3031
      Rt60Method =                 ((byte)'R' << 24) | ((byte)'T' << 16) | ((byte)'M' << 8) | '1', // 0x5254_4D31
      Rt60TriggerSource =          ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'G' << 8) | '2', // 0x5452_4732
      Rt60TriggerLevel =           ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'G' << 8) | '3', // 0x5452_4733
      Rt60Bandwidth =              ((byte)'B' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '1', // 0x4257_3031
      Rt60BuildTime =              ((byte)'B' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '1', // 0x4254_3031
      Rt60RunTime =                ((byte)'R' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '2', // 0x5254_3032
      Rt60RunCount =               ((byte)'R' << 24) | ((byte)'C' << 16) | ((byte)'0' << 8) | '1', // 0x5243_3031
      Rt60SamplePeriod =           ((byte)'S' << 24) | ((byte)'P' << 16) | ((byte)'0' << 8) | '1', // 0x5350_3031
      /// <summary>
      /// Both save tags end in two letters, 'T' 'A' and 'T' 'S', which separate the average and all
      /// variants.
      /// </summary>
      SaveAverageTimeSeries =      ((byte)'S' << 24) | ((byte)'V' << 16) | ((byte)'T' << 8) | 'A', // 0x5356_5441
      SaveAllTimeSeries =          ((byte)'S' << 24) | ((byte)'V' << 16) | ((byte)'T' << 8) | 'S', // 0x5356_5453

      /// <summary>
      /// FFT1 to FFT4 cover the window, span, line count and run mode, and the run continues
      /// through Tone1996_2, ToneSeekDelta and RegressionSpan at FFT5 to FFT7.
      /// </summary>
      FftWindowType =              ((byte)'F' << 24) | ((byte)'F' << 16) | ((byte)'T' << 8) | '1', // 0x4646_5431
      FftFreqSpan =                ((byte)'F' << 24) | ((byte)'F' << 16) | ((byte)'T' << 8) | '2', // 0x4646_5432
      FftNumLines =                ((byte)'F' << 24) | ((byte)'F' << 16) | ((byte)'T' << 8) | '3', // 0x4646_5433
      FftRunMode =                 ((byte)'F' << 24) | ((byte)'F' << 16) | ((byte)'T' << 8) | '4', // 0x4646_5434

      Tone1996_2 =                 ((byte)'F' << 24) | ((byte)'F' << 16) | ((byte)'T' << 8) | '5', // 0x4646_5435
      ToneSeekDelta =              ((byte)'F' << 24) | ((byte)'F' << 16) | ((byte)'T' << 8) | '6', // 0x4646_5436
      RegressionSpan =             ((byte)'F' << 24) | ((byte)'F' << 16) | ((byte)'T' << 8) | '7', // 0x4646_5437

      /// <summary>
      /// VH01 to VH03 hold a state and two times for the heater named here.
      /// </summary>
      VaisalaHeaterState =         ((byte)'V' << 24) | ((byte)'H' << 16) | ((byte)'0' << 8) | '1', // 0x5648_3031
      VaisalaHeaterEnaTime =       ((byte)'V' << 24) | ((byte)'H' << 16) | ((byte)'0' << 8) | '2', // 0x5648_3032
      VaisalaHeaterDisTime =       ((byte)'V' << 24) | ((byte)'H' << 16) | ((byte)'0' << 8) | '3', // 0x5648_3033


      /// <summary>
      /// LK02 and LK03 precede LK01 and LK04, so the lock tags are also declared out of numeric
      /// order.
      /// </summary>
      LockCal =                    ((byte)'L' << 24) | ((byte)'K' << 16) | ((byte)'0' << 8) | '2', // 0x4C4B_3032
      LockTask =                   ((byte)'L' << 24) | ((byte)'K' << 16) | ((byte)'0' << 8) | '3', // 0x4C4B_3033
      LockMode =                   ((byte)'L' << 24) | ((byte)'K' << 16) | ((byte)'0' << 8) | '1', // 0x4C4B_3031
      LockCom =                    ((byte)'L' << 24) | ((byte)'K' << 16) | ((byte)'0' << 8) | '4', // 0x4C4B_3034

      /// <summary>
      /// DP01 to DP04, PW01 to PW05 and single tags for storing, prompting, language, outputs and
      /// voice are interleaved in this block.
      /// </summary>
      DisplayDate =                ((byte)'D' << 24) | ((byte)'P' << 16) | ((byte)'0' << 8) | '3', // 0x4450_3033
      AutoSync =                   ((byte)'D' << 24) | ((byte)'P' << 16) | ((byte)'0' << 8) | '4', // 0x4450_3034
      DisplayDecimal =             ((byte)'D' << 24) | ((byte)'P' << 16) | ((byte)'0' << 8) | '2', // 0x4450_3032
      AutoStore =                  ((byte)'A' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '1', // 0x4153_3031
      ResetPrompt =                ((byte)'R' << 24) | ((byte)'P' << 16) | ((byte)'0' << 8) | '1', // 0x5250_3031
      Language =                   ((byte)'L' << 24) | ((byte)'G' << 16) | ((byte)'0' << 8) | '1', // 0x4C47_3031
      /// <summary>
      /// The name matches the PowerSleepTime enum in this namespace, whose values run from Min5 at
      /// 0 to Never at 4; this member itself is just the PW02 tag.
      /// </summary>
      PowerSleepTime =             ((byte)'P' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '2', // 0x5057_3032
      PowerOffTime =               ((byte)'P' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '1', // 0x5057_3031
      PowerLight =                 ((byte)'P' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '4', // 0x5057_3034
      PowerLightTime =             ((byte)'P' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '3', // 0x5057_3033
      PowerBatt =                  ((byte)'P' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '5', // 0x5057_3035
      Outputs =                    ((byte)'O' << 24) | ((byte)'U' << 16) | ((byte)'0' << 8) | '1', // 0x4F55_3031
      DisplayContrast =            ((byte)'D' << 24) | ((byte)'P' << 16) | ((byte)'0' << 8) | '1', // 0x4450_3031
      VoiceCompression =           ((byte)'V' << 24) | ((byte)'M' << 16) | ((byte)'0' << 8) | '1', // 0x564D_3031

      /// <summary>
      /// These storage tags use letter-heavy codes such as OOF1, LTM5, CDF1 and USB1 instead of
      /// digit pairs.
      /// </summary>
      OverwriteOldFiles =          ((byte)'O' << 24) | ((byte)'O' << 16) | ((byte)'F' << 8) | '1', // 0x4F4F_4631
      Ltm5Enable =                 ((byte)'L' << 24) | ((byte)'T' << 16) | ((byte)'M' << 8) | '5', // 0x4C54_4D35
      CompressDataFiles =          ((byte)'C' << 24) | ((byte)'D' << 16) | ((byte)'F' << 8) | '1', // 0x4344_4631
      UsbStorage =                 ((byte)'U' << 24) | ((byte)'S' << 16) | ((byte)'B' << 8) | '1', // 0x5553_4231

      /// <summary>
      /// FRS1 to FRS4 and TRS1 to TRS4 number four slots per band type; their name tags use FRN and
      /// TRN further down, matched by the final digit.
      /// </summary>
      FullOctaveRefSpectra1 =      ((byte)'F' << 24) | ((byte)'R' << 16) | ((byte)'S' << 8) | '1', // 0x4652_5331
      FullOctaveRefSpectra2 =      ((byte)'F' << 24) | ((byte)'R' << 16) | ((byte)'S' << 8) | '2', // 0x4652_5332
      FullOctaveRefSpectra3 =      ((byte)'F' << 24) | ((byte)'R' << 16) | ((byte)'S' << 8) | '3', // 0x4652_5333
      FullOctaveRefSpectra4 =      ((byte)'F' << 24) | ((byte)'R' << 16) | ((byte)'S' << 8) | '4', // 0x4652_5334

      ThirdOctaveRefSpectra1 =     ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'S' << 8) | '1', // 0x5452_5331
      ThirdOctaveRefSpectra2 =     ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'S' << 8) | '2', // 0x5452_5332
      ThirdOctaveRefSpectra3 =     ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'S' << 8) | '3', // 0x5452_5333
      ThirdOctaveRefSpectra4 =     ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'S' << 8) | '4', // 0x5452_5334

      StartupTab =                 ((byte)'S' << 24) | ((byte)'T' << 16) | ((byte)'T' << 8) | '1', // 0x5354_5431

      /// <summary>
      /// DSP1 to DSP8 differ from the dose tags DS02 to DS07 only in the third character, 'P'
      /// against '0'.
      /// </summary>
      DisplayOptions1 =            ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'P' << 8) | '1', // 0x4453_5031
      DisplayOptions2 =            ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'P' << 8) | '2', // 0x4453_5032
      DisplayOptions3 =            ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'P' << 8) | '3', // 0x4453_5033
      DisplayOptions4 =            ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'P' << 8) | '4', // 0x4453_5034
      DisplayOptions5 =            ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'P' << 8) | '5', // 0x4453_5035
      DisplayOptions6 =            ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'P' << 8) | '6', // 0x4453_5036
      DisplayOptions7 =            ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'P' << 8) | '7', // 0x4453_5037
      DisplayOptions8 =            ((byte)'D' << 24) | ((byte)'S' << 16) | ((byte)'P' << 8) | '8', // 0x4453_5038

      /// <summary>
      /// MOD1 to MOD6 number the modem tags; Model below uses MODL, which differs only in its last
      /// character.
      /// </summary>
      ModemPhoneNumber =           ((byte)'M' << 24) | ((byte)'O' << 16) | ((byte)'D' << 8) | '1', // 0x4D4F_4431
      ModemPassword =              ((byte)'M' << 24) | ((byte)'O' << 16) | ((byte)'D' << 8) | '2', // 0x4D4F_4432
      ModemMonitorNumber =         ((byte)'M' << 24) | ((byte)'O' << 16) | ((byte)'D' << 8) | '3', // 0x4D4F_4433
      ModemInitString =            ((byte)'M' << 24) | ((byte)'O' << 16) | ((byte)'D' << 8) | '4', // 0x4D4F_4434
      ModemOnOff =                 ((byte)'M' << 24) | ((byte)'O' << 16) | ((byte)'D' << 8) | '5', // 0x4D4F_4435
      ModemDialOut =               ((byte)'M' << 24) | ((byte)'O' << 16) | ((byte)'D' << 8) | '6', // 0x4D4F_4436

      /// <summary>
      /// GPR1 to GPR6; GpsMode uses GPS1, so the third character, 'R' or 'S', separates the two
      /// sets.
      /// </summary>
      WirelessOnOff =              ((byte)'G' << 24) | ((byte)'P' << 16) | ((byte)'R' << 8) | '1', // 0x4750_5231
      WirelessApn =                ((byte)'G' << 24) | ((byte)'P' << 16) | ((byte)'R' << 8) | '2', // 0x4750_5232
      WirelessApnUsername =        ((byte)'G' << 24) | ((byte)'P' << 16) | ((byte)'R' << 8) | '3', // 0x4750_5233
      WirelessApnPassword =        ((byte)'G' << 24) | ((byte)'P' << 16) | ((byte)'R' << 8) | '4', // 0x4750_5234
      WirelessPassword =           ((byte)'G' << 24) | ((byte)'P' << 16) | ((byte)'R' << 8) | '5', // 0x4750_5235
      WirelessMonitorNumber =      ((byte)'G' << 24) | ((byte)'P' << 16) | ((byte)'R' << 8) | '6', // 0x4750_5236

      UnitConv =                   ((byte)'U' << 24) | ((byte)'N' << 16) | ((byte)'T' << 8) | '1', // 0x554E_5431

      GpsMode =                    ((byte)'G' << 24) | ((byte)'P' << 16) | ((byte)'S' << 8) | '1', // 0x4750_5331
      RandomCorrection =           ((byte)'R' << 24) | ((byte)'D' << 16) | ((byte)'0' << 8) | '1', // 0x5244_3031
      /// <summary>
      /// UHPW is written entirely in letters, with no digit byte.
      /// </summary>
      UsbHostPower =               ((byte)'U' << 24) | ((byte)'H' << 16) | ((byte)'P' << 8) | 'W', // 0x5548_5057
      TimeZone =                   ((byte)'T' << 24) | ((byte)'M' << 16) | ((byte)'Z' << 8) | 'N', // 0x544D_5A4E
      TmzCorrectionHrs =           ((byte)'T' << 24) | ((byte)'Z' << 16) | ((byte)'H' << 8) | '1', // 0x545A_4831
      TmzCorrectionMin =           ((byte)'T' << 24) | ((byte)'Z' << 16) | ((byte)'M' << 8) | '1', // 0x545A_4D31

      /// <summary>
      /// LOIN and LOUT spell all four characters as letters and differ in the last three.
      /// </summary>
      LogicIn =                    ((byte)'L' << 24) | ((byte)'O' << 16) | ((byte)'I' << 8) | 'N', // 0x4C4F_494E
      LogicOut =                   ((byte)'L' << 24) | ((byte)'O' << 16) | ((byte)'U' << 8) | 'T', // 0x4C4F_5554

      /// <summary>
      /// FRN1 to FRN4 pair by number with FRS1 to FRS4 above; the third character N replaces S.
      /// </summary>
      FullOctaveRefSpectra1Name =  ((byte)'F' << 24) | ((byte)'R' << 16) | ((byte)'N' << 8) | '1', // 0x4652_4E31
      FullOctaveRefSpectra2Name =  ((byte)'F' << 24) | ((byte)'R' << 16) | ((byte)'N' << 8) | '2', // 0x4652_4E32
      FullOctaveRefSpectra3Name =  ((byte)'F' << 24) | ((byte)'R' << 16) | ((byte)'N' << 8) | '3', // 0x4652_4E33
      FullOctaveRefSpectra4Name =  ((byte)'F' << 24) | ((byte)'R' << 16) | ((byte)'N' << 8) | '4', // 0x4652_4E34

      ThirdOctaveRefSpectra1Name = ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'N' << 8) | '1', // 0x5452_4E31
      ThirdOctaveRefSpectra2Name = ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'N' << 8) | '2', // 0x5452_4E32
      ThirdOctaveRefSpectra3Name = ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'N' << 8) | '3', // 0x5452_4E33
      ThirdOctaveRefSpectra4Name = ((byte)'T' << 24) | ((byte)'R' << 16) | ((byte)'N' << 8) | '4', // 0x5452_4E34

      /// <summary>
      /// RS01 and RS02 follow; RS232Baud's name matches the RS232Baud enum, whose values are
      /// indices 0 to 3, not baud rates.
      /// </summary>
      RS232OnOff =                 ((byte)'R' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '1', // 0x5253_3031
      RS232Baud =                  ((byte)'R' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '2', // 0x5253_3032
      PowerExtShutoff =            ((byte)'P' << 24) | ((byte)'W' << 16) | ((byte)'0' << 8) | '6', // 0x5057_3036

      /// <summary>
      /// Three SMS slots: SOT1 to SOT3 for types and SON1 to SON3 for numbers, matched by their
      /// final digit.
      /// </summary>
      SmsOutType1 =                ((byte)'S' << 24) | ((byte)'O' << 16) | ((byte)'T' << 8) | '1', // 0x534F_5431
      SmsOutType2 =                ((byte)'S' << 24) | ((byte)'O' << 16) | ((byte)'T' << 8) | '2', // 0x534F_5432
      SmsOutType3 =                ((byte)'S' << 24) | ((byte)'O' << 16) | ((byte)'T' << 8) | '3', // 0x534F_5433

      SmsOutNumber1 =              ((byte)'S' << 24) | ((byte)'O' << 16) | ((byte)'N' << 8) | '1', // 0x534F_4E31
      SmsOutNumber2 =              ((byte)'S' << 24) | ((byte)'O' << 16) | ((byte)'N' << 8) | '2', // 0x534F_4E32
      SmsOutNumber3 =              ((byte)'S' << 24) | ((byte)'O' << 16) | ((byte)'N' << 8) | '3', // 0x534F_4E33

      MaskOption =                 ((byte)'M' << 24) | ((byte)'S' << 16) | ((byte)'K' << 8) | '0', // 0x4D53_4B30

      BluetoothOnOff =             ((byte)'B' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '1', // 0x4254_3031

      PhoenixState =               ((byte)'P' << 24) | ((byte)'H' << 16) | ((byte)'N' << 8) | 'X', // 0x5048_4E58

      /// <summary>
      /// The second character is the digit '3', not a letter like the other prefixes.
      /// </summary>
      Prm2103Heater =              ((byte)'P' << 24) | ((byte)'3' << 16) | ((byte)'H' << 8) | 'T', // 0x5033_4854

      NetworkPassword =            ((byte)'N' << 24) | ((byte)'P' << 16) | ((byte)'W' << 8) | 'D', // 0x4E50_5744
      /// <summary>
      /// US01 to US03 differ from UsbStorage's USB1 in the third character.
      /// </summary>
      UserString1 =                ((byte)'U' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '1', // 0x5553_3031
      UserString2 =                ((byte)'U' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '2', // 0x5553_3032
      UserString3 =                ((byte)'U' << 24) | ((byte)'S' << 16) | ((byte)'0' << 8) | '3', // 0x5553_3033
      // Calibration settings
      CalScale =                   ((byte)'C' << 24) | ((byte)'A' << 16) | ((byte)'0' << 8) | '1', // 0x4341_3031
      /// <summary>
      /// CA01 to CA03 share one prefix, while the levels, frequencies and strings share CB and vary
      /// the third character: '0', 'F' or 'S'.
      /// </summary>
      CalDate =                    ((byte)'C' << 24) | ((byte)'A' << 16) | ((byte)'0' << 8) | '2', // 0x4341_3032
      Sensitivity =                ((byte)'C' << 24) | ((byte)'A' << 16) | ((byte)'0' << 8) | '3', // 0x4341_3033
      CalLevel1 =                  ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'0' << 8) | '1', // 0x4342_3031
      CalLevel2 =                  ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'0' << 8) | '2', // 0x4342_3032
      CalLevel3 =                  ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'0' << 8) | '3', // 0x4342_3033
      CalLevel4 =                  ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'0' << 8) | '4', // 0x4342_3034
      CalFreq1 =                   ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'F' << 8) | '1', // 0x4342_4631
      CalFreq2 =                   ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'F' << 8) | '2', // 0x4342_4632
      CalFreq3 =                   ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'F' << 8) | '3', // 0x4342_4633
      CalFreq4 =                   ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'F' << 8) | '4', // 0x4342_4634
      CalString1 =                 ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'S' << 8) | '1', // 0x4342_5331
      CalString2 =                 ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'S' << 8) | '2', // 0x4342_5332
      CalString3 =                 ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'S' << 8) | '3', // 0x4342_5333
      CalString4 =                 ((byte)'C' << 24) | ((byte)'B' << 16) | ((byte)'S' << 8) | '4', // 0x4342_5334
      /// <summary>
      /// CT01 and CT02 are here; CT00 and CTS0 to CTS5 appear after the system constants, all under
      /// the CT prefix.
      /// </summary>
      CertInterval =               ((byte)'C' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '1', // 0x4354_3031
      CertReminder =               ((byte)'C' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '2', // 0x4354_3032

      /// <summary>
      /// SMS1, SMNF and SMIN keep the SM prefix and vary the last two characters.
      /// </summary>
      MicSensitivity =             ((byte)'S' << 24) | ((byte)'M' << 16) | ((byte)'S' << 8) | '1', // 0x534D_5331
      MicNoiseFloor =              ((byte)'S' << 24) | ((byte)'M' << 16) | ((byte)'N' << 8) | 'F', // 0x534D_4E46
      MicInfo =                    ((byte)'S' << 24) | ((byte)'M' << 16) | ((byte)'I' << 8) | 'N', // 0x534D_494E
      /// <summary>
      /// The All-prefixed AllControls, AllPreferences and AllSystems below use CO01 to CO03 instead
      /// of an all-letter code like this one.
      /// </summary>
      AllSysConstants =            ((byte)'C' << 24) | ((byte)'S' << 16) | ((byte)'Y' << 8) | 'S', // 0x4353_5953
      IdTag =                      ((byte)'T' << 24) | ((byte)'A' << 16) | ((byte)'G' << 8) | 'I', // 0x5441_4749
      Model =                      ((byte)'M' << 24) | ((byte)'O' << 16) | ((byte)'D' << 8) | 'L', // 0x4D4F_444C
      SerialNumber =               ((byte)'S' << 24) | ((byte)'N' << 16) | ((byte)'U' << 8) | 'M', // 0x534E_554D
      OptionFlags =                ((byte)'O' << 24) | ((byte)'P' << 16) | ((byte)'T' << 8) | '1', // 0x4F50_5431
      FlashType =                  ((byte)'F' << 24) | ((byte)'T' << 16) | ((byte)'Y' << 8) | 'P', // 0x4654_5950
      /// <summary>
      /// CT00 is the lowest CT value, below CertInterval's CT01.
      /// </summary>
      CertificationXTime =         ((byte)'C' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '0', // 0x4354_3030
      CertificationString =        ((byte)'C' << 24) | ((byte)'T' << 16) | ((byte)'S' << 8) | '0', // 0x4354_5330

      CertString1 =                ((byte)'C' << 24) | ((byte)'T' << 16) | ((byte)'S' << 8) | '1', // 0x4354_5331
      CertString2 =                ((byte)'C' << 24) | ((byte)'T' << 16) | ((byte)'S' << 8) | '2', // 0x4354_5332
      CertString3 =                ((byte)'C' << 24) | ((byte)'T' << 16) | ((byte)'S' << 8) | '3', // 0x4354_5333
      CertString4 =                ((byte)'C' << 24) | ((byte)'T' << 16) | ((byte)'S' << 8) | '4', // 0x4354_5334
      CertString5 =                ((byte)'C' << 24) | ((byte)'T' << 16) | ((byte)'S' << 8) | '5', // 0x4354_5335

      /// <summary>
      /// DT01 to DT03 are declared in numeric order.
      /// </summary>
      DateTime =                   ((byte)'D' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '1', // 0x4454_3031
      DateTimeEx =                 ((byte)'D' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '2', // 0x4454_3032
      DateTimeDelta =              ((byte)'D' << 24) | ((byte)'T' << 16) | ((byte)'0' << 8) | '3', // 0x4454_3033

      /// <summary>
      /// FN02 continues the file group that FileName's FN01 begins.
      /// </summary>
      CurrentFileIndex =           ((byte)'F' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '2', // 0x464E_3032

      FileExtension =              ((byte)'F' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '3', // 0x464E_3033
      AllControls =                ((byte)'C' << 24) | ((byte)'O' << 16) | ((byte)'0' << 8) | '1', // 0x434F_3031
      AllPreferences =             ((byte)'C' << 24) | ((byte)'O' << 16) | ((byte)'0' << 8) | '2', // 0x434F_3032
      AllSystems =                 ((byte)'C' << 24) | ((byte)'O' << 16) | ((byte)'0' << 8) | '3', // 0x434F_3033

      FileExists =                 ((byte)'F' << 24) | ((byte)'N' << 16) | ((byte)'0' << 8) | '4', // 0x464E_3034

      /// <summary>
      /// EML4 and FTP4 both end in '4'; the FTP group also uses '8' and '0' for the cloud tags
      /// below.
      /// </summary>
      SmtpPassword =               ((byte)'E' << 24) | ((byte)'M' << 16) | ((byte)'L' << 8) | '4', // 0x454D_4C34
      SftpPassword =               ((byte)'F' << 24) | ((byte)'T' << 16) | ((byte)'P' << 8) | '4', // 0x4654_5034
      CloudStorageConfig =         ((byte)'F' << 24) | ((byte)'T' << 16) | ((byte)'P' << 8) | '8', // 0x4654_5038
      /// <summary>
      /// FTP0 is the smallest value in the FTP group, although it is declared last.
      /// </summary>
      CloudStorageType =           ((byte)'F' << 24) | ((byte)'T' << 16) | ((byte)'P' << 8) | '0', // 0x4654_5030

   }
}
