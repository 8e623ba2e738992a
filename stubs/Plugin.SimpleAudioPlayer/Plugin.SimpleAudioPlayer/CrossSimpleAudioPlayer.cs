// Stand-in for Plugin.SimpleAudioPlayer.CrossSimpleAudioPlayer: the shared player and new players.
namespace Plugin.SimpleAudioPlayer
{
    public static class CrossSimpleAudioPlayer
    {
        static readonly ISimpleAudioPlayer _current = CreateSimpleAudioPlayer();

        public static ISimpleAudioPlayer Current => _current;

        public static ISimpleAudioPlayer CreateSimpleAudioPlayer() => new SimpleAudioPlayerImplementation();
    }
}
