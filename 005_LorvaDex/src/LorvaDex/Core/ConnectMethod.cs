using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Unknown is zero, so an unassigned ConnectMethod reads as Unknown rather than Usb.
    /// </summary>
    public enum ConnectMethod
    {
        /// <summary>
        /// Discovery message received by unknown connection type
        /// </summary>
        Unknown,
        /// <summary>
        /// Discovery message received by USB connection
        /// </summary>
        Usb,
        /// <summary>
        /// Discovery message received by HTTP connection
        /// </summary>
        Internet, // 'Internet' should == 'HTTP' but since the FW implemented using Enum.ToString(), this needs a strange name
    }
}
