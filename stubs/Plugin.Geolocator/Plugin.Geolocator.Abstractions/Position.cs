// Stand-in for Plugin.Geolocator.Abstractions.Position: a place in degrees.
namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
