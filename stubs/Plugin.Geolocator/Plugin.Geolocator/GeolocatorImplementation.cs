// Stand-in for Plugin.Geolocator's platform implementation: this machine has no location service, so no position
// is known (null, as the app expects when none is found).
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    sealed class GeolocatorImplementation : IGeolocator
    {
        public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            return Task.FromResult<Position>(null);
        }
    }
}
