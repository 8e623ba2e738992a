namespace DrariTec.Utilities
{
    using BrireTo.SDK.LorvaDex.Interface;
    using BrireTo.SDK.LorvaDex.Utilities;
    using Plugin.SimpleAudioPlayer;
    using System;
    using System.IO;
    using System.Reflection;
    using Xamarin.Forms;

    public class MobileAudioPlayer : AudioPlayer
    {
        #region Start of time control

        // For 6B meters, Android and iOS use seconds to completely control when to start the yellow dot for bar graph
        // Windows uses a microphone to control when to start the yellow bar
        // When play button is pushed, the playback engine plays the "start" portion of the audio.
        // See included timing diagram. 3.447 sec after push of play,
        // M6B-IS_Sweep will sample the average of the start section.
        // The time for the "start" of the song will affect the timing of the yellow dot for bar graph 
        // graph during a sweep.

        // Start the Timers
        // -----------------------------------
        protected double delayStartRedDotSeconds;
        /// <summary>
        /// Static, so constructing another player replaces the timer that every instance starts and
        /// stops.
        /// </summary>
        static System.Timers.Timer sampleTimer;

        #endregion End of time control

        #region Main Audio Methods

        public MobileAudioPlayer() : base()
        {
            var startDelay = 3.447;

            // SoftwareName is the entry assembly's name. Only the 6B and BN25 programs change the
            // delay; every other name keeps 3.447 s.
            switch (SoftwareName)
            {
                case "LD_M710IS":
                    break;
                case "TM20BCS":
                    break;
                case "LD_M6B_IS":
                case "BN25_IS":
                    startDelay = 0; // Start the Yellow bar immediately.
                    break;
                case "M421_IS":
                    break;
            }

            // Timer1 interval in milliseconds
            delayStartRedDotSeconds = startDelay;
            // With the default delay this is 3447 ms. For a zero delay, Math.Max keeps the
            // interval at 1 ms, since Timer rejects an interval of zero.
            sampleTimer = new System.Timers.Timer(Math.Max(delayStartRedDotSeconds * 1000, 1));
            sampleTimer.Interval = 1; // 1 ms
            sampleTimer.Elapsed += Timer_Tick;
            WavePlayer.TickUpdate += (sender, e) => UpdateTimes(e);
        }

        /// <summary>
        /// The name of the program playing the sound
        /// </summary>
        static string SoftwareName => Assembly.GetEntryAssembly()?.GetName().Name;

        /// <summary>
        /// The phone's audio player, which the wave player plays through
        /// </summary>
        ISimpleAudioPlayer Player => CrossSimpleAudioPlayer.Current;

        /// <summary>
        /// The wave player the sound is loaded into
        /// </summary>
        public MobileWavePlayer WavePlayer { get; } = new MobileWavePlayer();

        public override bool Load(byte[] buffer)
        {
            return Load(new MemoryStream(buffer));
        }

        /// <summary>
        /// WavePlayer becomes the active player even when loading fails; CanAccess tells the caller
        /// whether it succeeded.
        /// </summary>
        public override bool Load(Stream source)
        {
            WavePlayer.Init(source, false);
            _player = WavePlayer;
            return WavePlayer.CanAccess;
        }

       
        #endregion

        #region Timer Handler

        /// <summary>
        /// Stopping inside the handler makes each Start produce a single tick.
        /// </summary>
        void Timer_Tick(object sender, EventArgs e)
        {
            if (sampleTimer != null)
                sampleTimer.Stop();
        }

        #endregion

        #region General Event Handlers

        public override TimeSpan Position
        {
            set
            {
                // Seek takes seconds, so a TimeSpan of 1.5 s seeks to 1.5.
                if (Player != null)
                {
                    Player.Seek(value.TotalSeconds);
                }
            }
        }

        protected override void Paused()
        {
            Player.Pause();
        }

        protected override void Stopped()
        {
            sampleTimer.Stop();
            Player.Stop();
        }

        protected override void Started()
        { 
          
            sampleTimer.Start();
          

        }
        #endregion
    }
}
