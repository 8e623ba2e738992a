/*
 * Flat record of all SLM measurement settings in fixed field order, matching
 * MeasSettingsSpartanV1_t field for field except that each dose channel's CriterionTime is an int
 * and DailyTimerMerge is appended last. Struct fields keep declaration order under default
 * sequential layout, so inserting a field anywhere but the end shifts every later offset. The four
 * dose channels share one 13-field block shape.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Define the general settings for SLM measurements.
    /// </summary>
    public struct MeasSettingsSpartanV2_t
    {
        /// <summary>
        /// Meter-wide weightings; each dose channel below holds its own separate set.
        /// </summary>
        public FreqWeighting_t FrequencyWeighting;
        public DetectorSelect_t TimeWeighting;
        public PeakWeighting_t PeakWeighting;
        public PropOnOff_t Dos1Enable;
        /// <summary>
        /// Dose channel 1 block of 13 fields, Enable through ShiftTime; channels 2 to 4 repeat it
        /// in the same order.
        /// </summary>
        public int Dos1ConfigSelect;
        public DoseMode_t Dos1Mode;
        public String16_t Dos1Title;
        public FreqWeighting_t Dos1FrequencyWeighting;
        public DetectorSelect_t Dos1TimeWeighting;
        public PeakWeighting_t Dos1PeakWeighting;
        /// <summary>
        /// Index into ExchangeRateId_t, e.g. 2 selects the 5 dB exchange rate.
        /// </summary>
        public ExchangeRateId_t Dos1ExchangeRate;
        public PropOnOff_t Dos1ThresholdEnable;
        public float Dos1ThresholdLevel;
        public float Dos1CriterionLevel;
        /// <summary>
        /// Int here but float in MeasSettingsSpartanV1_t; the size is the same, so the offsets of
        /// later fields do not move.
        /// </summary>
        public int Dos1CriterionTime;
        public float Dos1ShiftTime;
        public PropOnOff_t Dos2Enable;
        public int Dos2ConfigSelect;
        public DoseMode_t Dos2Mode;
        public String16_t Dos2Title;
        public FreqWeighting_t Dos2FrequencyWeighting;
        public DetectorSelect_t Dos2TimeWeighting;
        public PeakWeighting_t Dos2PeakWeighting;
        public ExchangeRateId_t Dos2ExchangeRate;
        public PropOnOff_t Dos2ThresholdEnable;
        public float Dos2ThresholdLevel;
        public float Dos2CriterionLevel;
        public int Dos2CriterionTime;
        public float Dos2ShiftTime;
        public PropOnOff_t Dos3Enable;
        public int Dos3ConfigSelect;
        public DoseMode_t Dos3Mode;
        public String16_t Dos3Title;
        public FreqWeighting_t Dos3FrequencyWeighting;
        public DetectorSelect_t Dos3TimeWeighting;
        public PeakWeighting_t Dos3PeakWeighting;
        public ExchangeRateId_t Dos3ExchangeRate;
        public PropOnOff_t Dos3ThresholdEnable;
        public float Dos3ThresholdLevel;
        public float Dos3CriterionLevel;
        public int Dos3CriterionTime;
        public float Dos3ShiftTime;
        public PropOnOff_t Dos4Enable;
        public int Dos4ConfigSelect;
        public DoseMode_t Dos4Mode;
        public String16_t Dos4Title;
        public FreqWeighting_t Dos4FrequencyWeighting;
        public DetectorSelect_t Dos4TimeWeighting;
        public PeakWeighting_t Dos4PeakWeighting;
        public ExchangeRateId_t Dos4ExchangeRate;
        public PropOnOff_t Dos4ThresholdEnable;
        public float Dos4ThresholdLevel;
        public float Dos4CriterionLevel;
        public int Dos4CriterionTime;
        public float Dos4ShiftTime;
        /// <summary>
        /// Alarm 1 and alarm 2 each take enable, LED flag, source, action level and limit level.
        /// </summary>
        public PropOnOff_t Alarm1Enable;
        public PropOnOff_t Alarm1LEDIndicator;
        public DosAlarmSrc_t Alarm1Source;
        public float Alarm1ActionLevel;
        public float Alarm1LimitLevel;
        public PropOnOff_t Alarm2Enable;
        public PropOnOff_t Alarm2LEDIndicator;
        public DosAlarmSrc_t Alarm2Source;
        public float Alarm2ActionLevel;
        public float Alarm2_LimitLevel;
        public PropOnOff_t TimeHistoryEnable;
        /// <summary>
        /// Index into DosTimeHistPeriod_t, e.g. 2 is the 15 s period.
        /// </summary>
        public DosTimeHistPeriod_t TimeHistoryPeriod;
        public UInt32 TimeHistoryFlags;
        public PropOnOff_t OBAEnable;
        public FreqWeighting_t OBAFreqWeight;
        public PropOnOff_t EventSoundRecEnable;
        public UInt32 SoundRecTrigSrc;
        public float SoundRecTrigLvl;
        public UInt32 SoundRecMinInterval;
        public UInt32 SoundRecEventPeriod;
        public UInt32 SoundRecPreEventPeriod;
        public float SPL1;
        public float SPL2;
        public float Peak1;
        public float Peak2;
        public float Peak3;
        public PropOnOff_t AutoCalEnable;
        public TimerMode_t TimerMode;
        public UInt32 TimerStartDate;
        public UInt32 TimerStopDate;
        /// <summary>
        /// Timer 1 has no enable field, while timers 2 and 3 each have one.
        /// </summary>
        public int Timer1StartTime;
        public int Timer1StopTime;
        public PropOnOff_t Timer2Enable;
        public int Timer2StartTime;
        public int Timer2StopTime;
        public PropOnOff_t Timer3Enable;
        public int Timer3StartTime;
        public int Timer3StopTime;
        public int TimedStopDuration;                    // 0=immediately following, 1=one day, 2=two days, 3=five days
        /// <summary>
        /// The only field absent from MeasSettingsSpartanV1_t; keeping it last leaves every earlier
        /// offset the same.
        /// </summary>
        public PropOnOff_t DailyTimerMerge;
    }
}
