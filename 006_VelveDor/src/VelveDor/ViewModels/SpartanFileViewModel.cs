/*
 * Shows one SpartanRecord in file mode and plays its sound records through a shared AudioPlayer.
 * The constructor copies the record's name, serial number and sound-record count into read-only
 * properties, and keeps the record and player in fields. Play, Stop, Pause, Position and Volume
 * all act on that player, and Play picks its clip from _currentSRec. The IndexSoundRec setter and
 * Play's completion callback work together through the selectingSoundRec flag. Dispose stops
 * playback before it drops the record and the player, and the multi-select check box is always
 * kept hidden for this view.
 */
namespace BrireTo.SDK.VelveDor.ViewModels
{
    #region Using Directives

    using BrireTo.SDK.LorvaDex.Core;
    using BrireTo.SDK.LorvaDex.Interface;
    using BrireTo.SDK.LorvaDex.Legacy;
    using BrireTo.SDK.LorvaDex.Utilities;
    using BrireTo.SDK.TelvoTec.Interface;
    using BrireTo.SDK.VelveDor.Converters;
    using BrireTo.SDK.VelveDor.Base;
    using BrireTo.SDK.VelveDor.Interface;
    using NodaTime;
    using ReactiveUI;
    using System.IO;
    using System.Reactive.Concurrency;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    #endregion

    /// <summary>
    /// Used in FileMode to read file.bin. The user can then create a PDF and/or CSV for export.
    /// </summary>
    public class SpartanFileViewModel : TabViewModelBase, ILegacyCompliant, IFileViewLayout, IFileViewModelBase
    {
        #region Public Members

        #region Initialization
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GenerateReport()
        {
        }


        #endregion Initialization

        #region CTORS
        /// <summary>
        /// Create concrete viewmodel. Then set the remaining fileviewmodel properties.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="player"></param>
        /// <param name="baseUrl"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpartanFileViewModel(SpartanRecord file, AudioPlayer player, string baseUrl)
        {
            // Sets the header to the default report title; this member access carries on to the
            // next line.
            this.
            HeaderText = MimeMex.Properties.Resources.GIDS_report; // Default Report
            Player = player;

            // Request parameters are tagged with the Spartan file view type, so requests from this
            // view are marked as coming from a Spartan file.
            RequestParameters = new RestRequestParameters(LDFileViewType.Spartan);
            BaseUrl = baseUrl;
            _file = file;
            FileName = file.DataFileName;
            SerialNumber = file.SerialNumber;
            // Count is fixed here from the record's sound records; later changes to that
            // collection do not update it.
            Count = file.SoundRecords.Count;
            ScaleConversionConverter = new ScaleConversionConverter();
        }
        #endregion CTORS

        #region Properties
        public AudioPlayer Player
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _player; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { _player = value; }
        }

        public string BaseUrl
        {
            // The setter keeps nothing, so the value given in the constructor is not stored by
            // this class.
            [MethodImpl(MethodImplOptions.NoInlining)]set { }
        }

        public string FileName { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        public string SerialNumber { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        public RestRequestParameters RequestParameters { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        public ScaleConversionConverter ScaleConversionConverter { [MethodImpl(MethodImplOptions.NoInlining)]get; }
        #endregion Properties

        #region Voice-Recorder
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Play()
        {
            // int.MaxValue is treated as "no sound record chosen", and in that case nothing plays.
            if (_currentSRec != int.MaxValue)
            {
                // The completion callback writes _currentSRec back into IndexSoundRec with
                // selectingSoundRec raised. The UI is told which record played, while the setter
                // leaves _currentSRec unchanged.
                _player.PlaySoundRec(_file.GetAudioFilepath(_currentSRec), () =>
                {
                    selectingSoundRec = true;
                    IndexSoundRec = _currentSRec;
                    selectingSoundRec = false;
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {

            // Uses a null-conditional call, so it still works after Dispose has cleared _player.
            _player?.Stop();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Pause()
        {
            // Pauses only a player that is playing at the moment; in any other state the call does
            // nothing.
            if (_player.STState == PlaybackState.Playing)
                _player.Pause();
        }

        public int Count { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// The sound record shown as playing; one the user selects is the one Play plays.
        /// </summary>
        public int IndexSoundRec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _indexSoundRec; }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                // Only a selection made from outside Play's callback changes which record the next
                // Play uses.
                if (!selectingSoundRec)
                    _currentSRec = value;
                // A change notice is raised only when the index actually changes.
                this.RaiseAndSetIfChanged(ref _indexSoundRec, value);
            }
        }

        /// <summary>
        /// Set position client-side immediately
        /// </summary>
        public double Position
        {
            // The value is taken as milliseconds. For example, 1500 seeks to 1.5 seconds.
            [MethodImpl(MethodImplOptions.NoInlining)]set { _player.Position = System.TimeSpan.FromMilliseconds(value); }
        }

        public double Length { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Volume In Dialog: KnockoutJS will set directly, server-side value will be sent by response.
        /// </summary>
        public double Volume
        {
            // Passed straight to the player; the class keeps no copy of the volume.
            [MethodImpl(MethodImplOptions.NoInlining)]set { _player.Volume = value; }
        }
        #endregion Voice-Recorder

        #region Info-Blocks
        /// <summary>
        /// No Motion Period, in days
        /// </summary>
        public int NoMotion { [MethodImpl(MethodImplOptions.NoInlining)]get; private set; }

        /// <summary>
        /// No Motion Period
        /// </summary>
        [KoObservable(TwoWay = true)]
        public int NoMotionWarningPeriod
        {
            // Integer division by 24 turns hours into whole days, so 50 gives 2. The notice for
            // NoMotion is raised by hand because its private setter raises none.
            [MethodImpl(MethodImplOptions.NoInlining)]set { NoMotion = value / 24; this.RaisePropertyChanged(nameof(NoMotion)); }
        }

        #region File-Report
        public override string InfoBlock1 { [MethodImpl(MethodImplOptions.NoInlining)]get; }
        public override string InfoBlock2 { [MethodImpl(MethodImplOptions.NoInlining)]get; }
        public override string InfoBlock3 { [MethodImpl(MethodImplOptions.NoInlining)]get; }
        public override string InfoBlock4 { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        #endregion File-Report
        #endregion Info-Blocks

        #region Overrides
        public override bool IsDisposed { [MethodImpl(MethodImplOptions.NoInlining)]set { _isDisposed = value; } }

        /// <summary>
        /// Stop playback and release the file and the player.
        /// </summary>
        /// <param name="disposing"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Stop runs first, while _player still refers to the player, so playback is halted
            // before the reference is dropped.
            Stop();
            _file = null;
            _player = null;
            if (disposing)
            {
                // The disposed flag is set only on the disposing path; a finalizer-style call
                // clears the fields but leaves the flag as it was.
                _isDisposed = true;
            }
        }
        #endregion Overrides

        #endregion Public Members

        #region PvtMembers

        #region Private Members
        private string _header;
        private SpartanRecord _file;
        private int _currentSRec;
        private int _indexSoundRec;
        private AudioPlayer _player;
        private string _tempFilePath;
        private double _position;
        private bool _playSoundOnProgressComplete;
        private bool _stopped;
        private bool selectingSoundRec;
        #endregion Private Members

        #region Private Constant Fields

        private readonly string barSOURCE;
        private readonly string barPROC;
        private readonly string barTALLIED;
        private readonly string barSHP;

        private bool _isDisposed;

        #endregion Private Constant Fields
        #endregion PvtMembers

        public override Task SetMultiSelectCheckVisibilityAsync()
        {
            // The multi-select check box is always collapsed for this view.
            MultiSelectCheckVisibility = VisibleState.Collapsed;
            return Task.CompletedTask;
        }

        /// <summary>
        /// No multi-select event makes the check box show here.
        /// </summary>
        public override Task<bool> ShowMultiSelectCheckForEventAsync(MultiSelectEvent eventType) => Task.FromResult(false);

        public double HtmlButtonsPanelHeight { get; set; }
        public bool CSharpVisible { get; set; }
        public bool HvmGraphsVisible { get; set; }
        public bool UseHtmlGraphs { get; set; }

        #region IFileViewLayout
        /// <summary>
        /// The explicit interface members forward to the public auto-properties of the same names,
        /// so a value set through IFileViewLayout can be read from the class.
        /// </summary>
        double IFileViewLayout.HtmlButtonsPanelHeight { [MethodImpl(MethodImplOptions.NoInlining)]set => HtmlButtonsPanelHeight = value; }
        bool IFileViewLayout.CSharpVisible { [MethodImpl(MethodImplOptions.NoInlining)]set => CSharpVisible = value; }
        bool IFileViewLayout.HvmGraphsVisible { [MethodImpl(MethodImplOptions.NoInlining)]set => HvmGraphsVisible = value;}
        bool IFileViewLayout.UseHtmlGraphs { [MethodImpl(MethodImplOptions.NoInlining)]get => UseHtmlGraphs;}
        #endregion IFileViewLayout

        /// <summary>
        /// The meter's link is gone (its Bluetooth is off): stop playing the file's sound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Disconnect()
        {
            // Losing the link only halts playback; the record and the player are kept.
            Stop();
        }
    }
}
