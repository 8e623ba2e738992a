/*
 * Pairs the current connection with the previous one; both are write-only and stay null until they
 * are set.
 */
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Core
{
    public class ConnectionChangedInfo
    {
        private IConnection _current;
        private IConnection _previous;

        public IConnection Current
        {
            set => _current = value;
        }

        public IConnection Previous
        {
            set => _previous = value;
        }
    }
}
