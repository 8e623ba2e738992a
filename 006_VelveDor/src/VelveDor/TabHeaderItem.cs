/*
 * Holds one tab header's settings as a serializable set of values: tab id and type, icons, header
 * text, project, nickname, and connection details such as host, port, security flags and last
 * connection type. Every property can be set from outside, but only the class itself can read
 * them.
 */
using System;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.MVVM;


namespace BrireTo.SDK.VelveDor
{
    [ Serializable ]
    public class TabHeaderItem
    {
        public int TabId { set; private get; }
        public TabType TabType { set; private get; }
        public ImageId MeterIcon { set; private get; }
        public ImageId FilesIcon { set; private get; }
        public string HeaderText { set; private get; }
        public int ProjectId { set; private get; }
        public string Nickname { set; private get; }
        public string Host { set; private get; }
        public ushort Port { set; private get; }
        public bool UseSecure { set; private get; }
        public bool UseDefaultPort { set; private get; }
        public ConnectionType LastConnectionType { set; private get; }
        public bool IsExpanded { set; private get; }
    }
}
