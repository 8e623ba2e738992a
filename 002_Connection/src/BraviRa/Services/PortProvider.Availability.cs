namespace BrireTo.SDK.BraviRa.Services
{
    public partial class PortProvider
    {
        /// <summary>
        /// The first port from the base port on that is neither in use nor checked out; it is checked out
        /// </summary>
        public ushort GetNextAvailablePort()
        {
            for (int port = _basePort; port <= ushort.MaxValue; port++)
            {
                if (IsPortAvailable((ushort)port))
                {
                    _checkedOut.Add(port);
                    return (ushort)port;
                }
            }
            return 0;
        }

        public bool IsPortAvailable(ushort port) => !_usedPorts.Contains(port) && !_checkedOut.Contains(port);
    }
}
