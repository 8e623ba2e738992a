using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using BrireTo.SDK.VelveDor.Interface;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>Reads the JSON settings files that are pushed to meters.</summary>
    public class JsonSettingsFileIO : ISettingsFileIO
    {
        /// <summary>The text of the file last loaded.</summary>
        public string FileResult { get; private set; }

        /// <summary>Whether a push may start (off while one runs).</summary>
        public bool IsPushEnabled { get; set; } = true;

        public async Task Load(string filePathName)
        {
            FileResult = await File.ReadAllTextAsync(filePathName).ConfigureAwait(false);
        }

        /// <summary>The settings file as JSON: its "MeterSettings" hold one object per meter kind, named by its "Token".</summary>
        public static async Task<JObject> GetSpartanSettings(string filePathName)
        {
            return JObject.Parse(await File.ReadAllTextAsync(filePathName).ConfigureAwait(false));
        }
    }
}
