/*
 * Keeps a session's log: a list of run records, voice and audio sound-record lists, an audio flag,
 * the current data indices, an RT60 measurement, microphone calibrations and gains. AddRunRecord
 * builds a RunRecord from the session's mode values and appends it. The IArchive overload of
 * Serialize handles the flag and indices, then each list as a count followed by its records, in
 * the order run, voice, audio. The calibrations, gains and MeasRt60 are not archived, and the
 * MfcArchive overload reads and writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class SessionLog : Interface.IArchive 
    {
        private IList<RunRecord> runRecords = new List<RunRecord>();
        
        private IList<SoundRecord> audioRecords = new List<SoundRecord>();
        
        private IList<SoundRecord> voiceRecords = new List<SoundRecord>();

        private bool doAudio;

        private int voiceDataIndex;

        private int audioDataIndex;

        public MeasRt60 MeasRt60 { get; set; } = new MeasRt60();

        public MicCalibration CalMic1PreAge { get; set; }

        public MicCalibration CalMic1PostAge { get; set; }

        public int PreGain { get; set; }

        public int PostGain { get; set; }

        public bool DoAudio { get => doAudio; set => doAudio = value; }

        public int VoiceDataIndex { get => voiceDataIndex; set => voiceDataIndex = value; }

        public int AudioDataIndex { get => audioDataIndex; set => audioDataIndex = value; }

        public IList<RunRecord> RunRecords { get => runRecords; set => runRecords = value; }

        public IList<SoundRecord> AudioData { get => audioRecords; set => audioRecords = value; }

        public IList<SoundRecord> VoiceData { get => voiceRecords; set => voiceRecords = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRunRecord(SessionLog_t session)
        {
            // Math.Abs maps negative mode values to the same code as the positive ones, so a
            // RoomType of -3 becomes cause 3.
            ActionCause cause = (ActionCause)Math.Abs(session.Mode.RoomType);
            ActionCause type = (ActionCause)Math.Abs(session.Mode.RunType);
            // Debug and Disabled types record Store.StoreTypeIndex as the count. Every other type
            // records Store.StoreAcIndex.
            runRecords.Add(new RunRecord(session, type, cause, (type == ActionCause.Debug || type == ActionCause.Disabled) ? Store.StoreTypeIndex : Store.StoreAcIndex));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(Interface.IArchive ar)
        {
            int i;

            // The tag uses the runtime type name, so a derived class writes its own name.
            ar.Check(GetType().Name);
            ar.Serialize(ref doAudio);
            ar.Serialize(ref voiceDataIndex);
            ar.Serialize(ref audioDataIndex);

            // Run records
            int cnt = 0;
            // When loading, the count is read from the archive. When saving, it is taken from the
            // list and written.
            if (ar.IsLoading)
            {
                ar.Serialize(ref cnt);
            }

            else
            {
                cnt = runRecords.Count;
                ar.Serialize(ref cnt);
            }
            // Records already in the list are serialized in either direction. When saving, this
            // writes them after their count.
            foreach (RunRecord record in runRecords)
                record.Serialize(ar);
            // When loading, cnt new records are read and appended without clearing the list first.
            if (ar.IsLoading)
            {
                for (i = 0; i < cnt; i++)
                {
                    RunRecord record = new RunRecord();
                    record.Serialize(ar);
                    runRecords.Add(record);
                }
            }

            // Speech records
            if (ar.IsLoading)
            {
                // cnt is reused for the voice list. Its value from the run-record section is
                // overwritten here or on save.
                ar.Serialize(ref cnt);
            }

            else
            {
                cnt = voiceRecords.Count;
                ar.Serialize(ref cnt);
            }
            // Same pattern as the run records: existing items first, then on load cnt new ones are
            // appended.
            foreach (SoundRecord record in voiceRecords)
                record.Serialize(ar);
            if (ar.IsLoading)
            {
                for (i = 0; i < cnt; i++)
                {
                    SoundRecord record = new SoundRecord();
                    record.Serialize(ar);
                    voiceRecords.Add(record);
                }
            }

            // Audio records
            if (ar.IsLoading)
            {
                ar.Serialize(ref cnt);
            }

            else
            {
                cnt = audioRecords.Count;
                ar.Serialize(ref cnt);
            }
            // The audio list is handled last, so its position in the stream follows the voice
            // list.
            foreach (SoundRecord record in audioRecords)
                record.Serialize(ar);
            if (ar.IsLoading)
            {
                for (i = 0; i < cnt; i++)
                {
                    SoundRecord record = new SoundRecord();
                    record.Serialize(ar);
                    audioRecords.Add(record);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(MfcArchive ar)
        {
            // The switch has an empty Load case, so this overload neither reads nor writes
            // anything.
            switch (ar.Direction)
            {
                case ArchiveOp.Load:
                break;
            }
        }
    }
}
