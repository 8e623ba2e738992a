using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>Downloads a dosimeter's files, as its file list gives them, to a local folder while downloads are enabled.</summary>
    public class SpartanDownloadManager
    {
        readonly Func<IMeterModel> _model;

        public SpartanDownloadManager(Func<IMeterModel> model)
        {
            _model = model;
        }

        public bool IsDownloadEnabled { get; set; } = true;

        /// <summary>Copies a file of the meter's file list into localFolder; its local path, or null while downloads are disabled.</summary>
        public async Task<string> DownloadFileAsync(JObject file, string localFolder)
        {
            if (!IsDownloadEnabled)
                return null;
            var meterPath = Encoding.UTF8.GetString(Convert.FromBase64String((string)file[ConstantsUpper.FileNameKey]));
            var name = meterPath.Substring(meterPath.LastIndexOf('\\') + 1);
            var localPath = Path.Combine(localFolder, name);
            using (var dest = File.Create(localPath))
                await _model().StartFileDownload(name, null, 0, dest).ConfigureAwait(false);
            return localPath;
        }
    }
}
