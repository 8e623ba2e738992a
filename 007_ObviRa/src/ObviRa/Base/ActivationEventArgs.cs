using System;

namespace BrireTo.SDK.ObviRa.Base
{
    public class ActivationEventArgs : EventArgs
    {
        public bool Activated { get; set; }
    }
}
