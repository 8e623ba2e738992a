using BrireTo.SDK.MimeMex.Properties;

namespace BrireTo.SDK.VelveDor.Base
{
    /// <summary>Localized texts of the program's strings.</summary>
    public static class LocalCache
    {
        /// <summary>The text of the key in the current language, or the key itself when no text holds it.</summary>
        public static string GetLocalizedString(string key) => Resources.ResourceManager.GetString(key, Resources.Culture) ?? key;
    }
}
