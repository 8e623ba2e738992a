using System;
using System.IO;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>Keeps the program's options and stored content under a key path.</summary>
    public interface IPersistenceManager
    {
        string KeyRootPath { get; set; }
        string KeyBasePath { get; set; }
        string KeyCurrPath { get; set; }
        bool InManufacturing { get; set; }
        string DesktopFolderPath { get; }

        event EventHandler<OptionChangeType> OptionsChanged;

        void DeleteAllSubkeys(string subKey, string altKeyBasePath = "");
        void DeleteSubkeyValue(string subKey, string val);
        void Set<T>(string subKey, string keyName, T val);
        string GetContent(string fileName);
        string GetContent(Stream stream);
        void WriteContentToFile(string fileName, string content);
        void StoreLastSearch();
        bool? AreProjectsExpanded { get; }
        bool AreIgnoredDevicesHidden { get; }
        bool ArePowerBridgeDevicesHidden { get; }
        string ModelName { get; }
        void SaveDebug();
    }
}
