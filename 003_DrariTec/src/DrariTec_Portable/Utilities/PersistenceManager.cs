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
        public string KeyBasePath { get; set; }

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
                    Serializer.WriteObject(ms, val);
                    jsonString = Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
                    ms.Close();
                }
                jsonString = jsonString.Formatjson();

                File.WriteAllText(filename, jsonString);
            }
            catch (Exception ex)
            {
                if (Errors.Device != null)
                {
                    Errors.Device.RecordError(ErrorLevel.Warning, "PersistenceManager", "E1", "Error writing " + keyName + " to " + filename + ": " + ex.Message);
                }
            }
        }
    }
}
