/*
 * Maps a file path to the kind of update file it is. The extension picks an UpdateType, and that
 * type, paired with a meter type, is looked up in a table of update file types.
 * GetUpdateFileTypeForFile always pairs it with LxT, so the entries for other meters are not
 * reached through that method. A second table holds a file-dialog description and pattern for each
 * update file type.
 */
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using static BrireTo.SDK.LorvaDex.Legacy.MeterType;
using static BrireTo.SDK.LorvaDex.Core.UpdateType;
using static BrireTo.SDK.LorvaDex.Core.UpdateFileType;
using LDStrings.GlobalResources;

namespace BrireTo.SDK.LorvaDex.Core {
    public static class FileTypes {
        private static Dictionary<(MeterType meterType, UpdateType updateType), UpdateFileType> _updateFileType
            = new Dictionary<(MeterType meterType, UpdateType updateType), UpdateFileType>()
            {
                [(LxT, Firmware)] = appFile,
                [(Hvm, Firmware)] = appFile,
                [(Spartan83xx, Firmware)] = bootFile,
                [(Gm, Firmware)] = appFile,
                [(LxT, Settings)] = settFile,
                [(Hvm, Settings)] = vmsFile,

                [(LxT, TimeDate)] = tmpFile,
                [(Hvm, TimeDate)] = tmpFile,
                [(Gm, TimeDate)] = tmpFile,

            };

        private static Dictionary<UpdateFileType, (string displayFilter, string actualFilter)> _filter =
            new Dictionary<UpdateFileType, (string displayFilter, string actualFilter)>() {
                // bootFile has only the all-files description and a null pattern.
                [bootFile] = (SettingsGR.AllFilesFilterDescription, null),
                [appFile] = (SettingsGR.Ld831FirmwareFilterDescription, SettingsGR.Fw831Filter),
                [settFile] = (SettingsGR.Ld831SettingsFilterDescription, SettingsGR.Set831Filter),
            };

        public static UpdateFileType GetUpdateFileTypeForFile(string filepath) {
            // A missing key yields unknownFile, and that includes the UpdateType.Count returned
            // for unrecognized extensions. For example, "cal.VMS" lowercases to ".vms", which maps
            // to Settings, and (LxT, Settings) gives settFile. A null path also ends as
            // unknownFile.
            var ret = _updateFileType.TryGetValue((LxT, filepath.LdPathIdentifierToUpdateType()), out var file) ? file : unknownFile;
            return ret;
        }

        /// <summary>
        /// What kind of update a file is for, by its extension (.fw firmware, .set or .vms settings, .tmp time and date).
        /// </summary>
        public static UpdateType LdPathIdentifierToUpdateType(this string filepath) {
            switch (System.IO.Path.GetExtension(filepath ?? "").ToLowerInvariant()) {
                case ".fw": case ".ldfw": return Firmware;
                case ".set": case ".vms": return UpdateType.Settings;
                case ".tmp": return TimeDate;
                default: return UpdateType.Count;
            }
        }

        public static void Announce(string text) {
            // Debug.WriteLine runs only when the DEBUG symbol is defined, so release builds write
            // nothing here.
            System.Diagnostics.Debug.WriteLine(text);
        }
    }
}
