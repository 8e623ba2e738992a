namespace BrireTo.SDK.LorvaDex.Core {
    public partial class KnownMeterEntry {
        private void SetId(int value) => _id = value;
        private void SetNickname(string value) => _nickname = value;
        private void SetType(Legacy.MeterType value) => _type = value;
        private void SetSerialNumber(string value) => _serialNumber = value;
        private void SetActiveHost(string value) => _activeHost = value;
        private void SetActivePort(ushort value) => _activePort = value;
        private void SetActiveSecure(bool? value) => _activeSecure = value;
        private void SetProjectId(int value) => _projectId = value;
        private void SetHidden(bool value) => _hidden = value;
        private void SetLastSeen(long value) => _lastSeen = value;
        private void SetFixedSite(bool value) => _fixedSite = value;
        private void SetAutoDownload(DownloadEvent value) => _autoDownload = value;
        private void SetDeleteStaleFiles(bool value) => _deleteStaleFiles = value;
        private void SetM831MeterModel(Interface.IMeterModel value) => _m831MeterModel = value;

        // The same meter: same entry id, type and serial number.
        public bool Equals(KnownMeterEntry other) {
            return other != null && Id == other.Id && Type == other.Type && SerialNumber == other.SerialNumber;
        }

        public override bool Equals(object obj) => Equals(obj as KnownMeterEntry);

        public override int GetHashCode() => Id;
    }
}
