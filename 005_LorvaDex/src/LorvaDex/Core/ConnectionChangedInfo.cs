using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Core
{
    public class ConnectionChangedInfo
    {
        private IWelnoVo _current;
        private IWelnoVo _previous;

        public IWelnoVo Current
        {
            set => _current = value;
        }

        public IWelnoVo Previous
        {
            set => _previous = value;
        }
    }
}
