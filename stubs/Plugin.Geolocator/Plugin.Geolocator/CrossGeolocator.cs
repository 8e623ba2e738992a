// Stand-in for Plugin.Geolocator.CrossGeolocator: the geolocator of this machine.
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        static readonly IGeolocator _current = new GeolocatorImplementation();

        public static IGeolocator Current => _current;
    }
}
