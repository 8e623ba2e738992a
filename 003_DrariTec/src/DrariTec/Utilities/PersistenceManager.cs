using System;
using System.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Core;
using Newtonsoft.Json;
using BrireTo.SDK.LorvaDex.Utilities;
using Xamarin.Forms;
using System.IO;
using BrireTo.SDK.LorvaDex.Logging;

namespace DrariTec.Utilities
{
    using System = global::System;

    /// <summary>
    /// Persistence manager for mobile devices
    /// </summary>
    public class PersistenceManagerMobile : IPersistenceManager
    {
        /// <summary>
        /// Gets or sets the key root path for the persistence manager
        /// </summary>
        public string KeyRootPath { get; set; }

        /// <summary>
        /// Gets or sets the key base path for the persistence manager
        /// </summary>
        public string KeyBasePath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create) + Path.DirectorySeparatorChar;

        /// <summary>
        /// Gets or sets the key current path for the persistence manager
        /// </summary>
        public string KeyCurrPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether maunfacturing mode is enabled
        /// </summary>
        public bool InManufacturing { get; set; }

        /// <summary>
        /// Event when any options have changed
        /// </summary>
        public event EventHandler<OptionChangeType> OptionsChanged;

        /// <summary>
        /// Deletes the all subkeys.
        /// </summary>
        /// <param name="subKey">SubKey to delete</param>
        /// <param name="altKeyBasePath">Alternative key to delete</param>
        public void DeleteAllSubkeys(string subKey, string altKeyBasePath = "")
        {
            string basePath = string.IsNullOrWhiteSpace(altKeyBasePath) ? this.KeyBasePath : altKeyBasePath;
            var fullPath = Path.Combine(basePath, subKey);
            if (Directory.Exists(fullPath))
            {
                Directory.Delete(fullPath, true);
            }
        }

        /// <summary>
        /// Delete a specific key
        /// </summary>
        /// <param name="subKey">subKey to delete</param>
        /// <param name="val">value to delete</param>
        public void DeleteSubkeyValue(string subKey, string val)
        {
            string fullPath = KeyBasePath + subKey;
            string filename = Path.Combine(fullPath, val + ".json");
            if (File.Exists(filename)) File.Delete(filename);
        }

        /// <summary>
        /// Sets the specified subkey value
        /// </summary>
        /// <typeparam name="T">The type of data to set</typeparam>
        /// <param name="subKey">The subkey to save to</param>
        /// <param name="keyName">The key name</param>
        /// <param name="val">The value to save</param>
        public void Set<T>(string subKey, string keyName, T val)
        {
            string fullPath = KeyBasePath + subKey;
            string filename = Path.Combine(fullPath, keyName + ".json");
            try
            {
                if (!Directory.Exists(fullPath))
                {
                    Directory.CreateDirectory(fullPath);
                }
                string jsonString = string.Empty;
                using (MemoryStream ms = new MemoryStream())
                {
                    new DataContractJsonSerializer(typeof(T)).WriteObject(ms, val);
                    jsonString = Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
                    ms.Close();
                }
                jsonString = jsonString.Formatjson();

                File.WriteAllText(filename, jsonString);
                OptionsChanged?.Invoke(this, OptionChangeType.General);
            }
            catch (Exception ex)
            {
                if (Errors.Device != null)
                {
                    Errors.Device.RecordError(ErrorLevel.Warning, "PersistenceManager", "E1", "Error writing " + keyName + " to " + filename + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The subkey the options are kept under
        /// </summary>
        public const string OptionsKey = "Options";

        /// <summary>
        /// Gets the value stored by <see cref="Set"/>, or the type's default when none is
        /// </summary>
        /// <typeparam name="T">The type of data to get</typeparam>
        /// <param name="subKey">The subkey it was saved to</param>
        /// <param name="keyName">The key name</param>
        private T Get<T>(string subKey, string keyName)
        {
            string filename = Path.Combine(KeyBasePath + subKey, keyName + ".json");
            if (!File.Exists(filename))
            {
                return default(T);
            }
            using (var stream = File.OpenRead(filename))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }

        /// <summary>
        /// Gets the folder of the user's desktop (none on a phone)
        /// </summary>
        public string DesktopFolderPath => Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

        /// <summary>
        /// Gets whether the projects of the device panel are shown expanded (null when never set)
        /// </summary>
        public bool? AreProjectsExpanded => Get<bool?>(OptionsKey, nameof(AreProjectsExpanded));

        /// <summary>
        /// Gets whether the ignored devices are hidden
        /// </summary>
        public bool AreIgnoredDevicesHidden => Get<bool>(OptionsKey, nameof(AreIgnoredDevicesHidden));

        /// <summary>
        /// Gets whether the power bridge devices are hidden
        /// </summary>
        public bool ArePowerBridgeDevicesHidden => Get<bool>(OptionsKey, nameof(ArePowerBridgeDevicesHidden));

        /// <summary>
        /// Gets the name of the meter model the options are for
        /// </summary>
        public string ModelName => Get<string>(OptionsKey, nameof(ModelName));

        /// <summary>
        /// Gets the address the meters are looked for at (null when never set)
        /// </summary>
        public string BroadcastAddress => Get<string>(OptionsKey, nameof(BroadcastAddress));

        /// <summary>
        /// Gets the UDP port the meters answer the search on (null when never set)
        /// </summary>
        public ushort? DiscoveryPort => Get<ushort?>(OptionsKey, nameof(DiscoveryPort));

        /// <summary>
        /// Reads a file kept under the key base path
        /// </summary>
        /// <param name="fileName">The file's name</param>
        /// <returns>The file's text</returns>
        public string GetContent(string fileName)
        {
            return File.ReadAllText(Path.Combine(KeyBasePath, fileName));
        }

        /// <summary>
        /// Reads the text of a stream
        /// </summary>
        /// <param name="stream">The stream to read</param>
        /// <returns>The stream's text</returns>
        public string GetContent(Stream stream)
        {
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Writes a file under the key base path
        /// </summary>
        /// <param name="fileName">The file's name</param>
        /// <param name="content">The text to write</param>
        public void WriteContentToFile(string fileName, string content)
        {
            Directory.CreateDirectory(KeyBasePath);
            File.WriteAllText(Path.Combine(KeyBasePath, fileName), content);
        }

        /// <summary>
        /// Stores when the meters were last searched for (their list was written)
        /// </summary>
        public void StoreLastSearch()
        {
            Set(OptionsKey, "LastSearch", DateTime.Now.ToString("o"));
        }

        /// <summary>
        /// Writes the options to the log
        /// </summary>
        public void SaveDebug()
        {
            Log.WriteLine("Options in " + KeyBasePath + ": projects expanded " + AreProjectsExpanded + ", ignored devices hidden " + AreIgnoredDevicesHidden +
                ", power bridge devices hidden " + ArePowerBridgeDevicesHidden + ", model " + ModelName);
        }
    }
}
