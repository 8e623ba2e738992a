/*
 * Describes a meter the program knows about: its identity, connection endpoint, project link and
 * download preferences. Every property writes through a SetX method, and DisplayName and
 * M831MeterModel are kept out of JSON. A separate comparer treats two entries as equal only when
 * Id, Hidden, FixedSite, AutoDownload, DeleteStaleFiles and LastSeen all match. It hashes those
 * same fields, so equal entries also hash alike.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using Newtonsoft.Json;

namespace BrireTo.SDK.LorvaDex.Core {
    public class KnownMeterEntryComparer : IEqualityComparer<KnownMeterEntry> {
        public bool Equals(KnownMeterEntry x, KnownMeterEntry y) {
            // Two nulls are equal. A null against a non-null entry is unequal, because the Id test
            // fails first and the null side's members are never read. Nickname, Type,
            // SerialNumber, host, port, security and project play no part.
            return (x == null && y == null) || (x?.Id == y?.Id && x.Hidden == y.Hidden && x.FixedSite == y.FixedSite && x.AutoDownload == y.AutoDownload && x.DeleteStaleFiles == y.DeleteStaleFiles && x.LastSeen == y.LastSeen);
        }

        public int GetHashCode(KnownMeterEntry obj) {
            // Starts from Id and folds in each compared field as hash*31 + fieldHash, the same
            // fields Equals uses. unchecked lets large values wrap instead of throwing. For
            // example, Id 1 with Hidden false gives 1*31 + 0 = 31 after the first step.
            unchecked {
                var hash = obj.Id;
                hash = hash * 31 + obj.Hidden.GetHashCode();
                hash = hash * 31 + obj.FixedSite.GetHashCode();
                hash = hash * 31 + obj.AutoDownload.GetHashCode();
                hash = hash * 31 + obj.DeleteStaleFiles.GetHashCode();
                hash = hash * 31 + obj.LastSeen.GetHashCode();
                return hash;
            }
        }
    }

    public partial class KnownMeterEntry : IHasId, IEquatable<KnownMeterEntry> {
        private int _id;

        public int Id {
            get => _id;
            set => SetId(value);
        }

        private string _nickname;

        public string Nickname {
            get => _nickname;
            set => SetNickname(value);
        }

        /// <summary>
        /// Returns Nickname unchanged and is kept out of JSON, since it adds no stored data.
        /// </summary>
        [JsonIgnore]
        public string DisplayName {
            get => Nickname;
        }

        private MeterType _type;

        public MeterType Type {
            get => _type;
            set => SetType(value);
        }

        private string _serialNumber;

        public string SerialNumber {
            get => _serialNumber;
            set => SetSerialNumber(value);
        }

        private string _activeHost;

        public string ActiveHost {
            get => _activeHost;
            set => SetActiveHost(value);
        }

        private ushort _activePort;

        public ushort ActivePort {
            get => _activePort;
            set => SetActivePort(value);
        }

        /// <summary>
        /// Nullable, so null is a third state beside true and false.
        /// </summary>
        private bool? _activeSecure;

        public bool? ActiveSecure {
            get => _activeSecure;
            set => SetActiveSecure(value);
        }

        private int _projectId;

        public int ProjectId {
            get => _projectId;
            set => SetProjectId(value);
        }

        private bool _hidden;

        public bool Hidden {
            get => _hidden;
            set => SetHidden(value);
        }

        private long _lastSeen;

        public long LastSeen {
            get => _lastSeen;
            set => SetLastSeen(value);
        }

        private bool _fixedSite;

        public bool FixedSite {
            get => _fixedSite;
            set => SetFixedSite(value);
        }

        private DownloadEvent _autoDownload;

        public DownloadEvent AutoDownload {
            get => _autoDownload;
            set => SetAutoDownload(value);
        }

        private bool _deleteStaleFiles;

        public bool DeleteStaleFiles {
            get => _deleteStaleFiles;
            set => SetDeleteStaleFiles(value);
        }

        private IMeterModel _m831MeterModel;

        [JsonIgnore]
        public IMeterModel M831MeterModel {
            get => _m831MeterModel;
            set => SetM831MeterModel(value);
        }

        /// <summary>
        /// Stores milliseconds since the Unix epoch in UTC. Because LastSeen is one of the compared
        /// fields, refreshing it makes this entry unequal to earlier copies under the comparer.
        /// </summary>
        public void UpdateLastSeen() {
            LastSeen = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
