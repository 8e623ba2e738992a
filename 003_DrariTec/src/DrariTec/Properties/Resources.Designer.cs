using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace DrariTec.Properties
{
    /// <summary>
    /// Strongly typed resource class for looking up localized strings
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        /// <summary>
        /// Cached resource manager
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Culture used for resource lookups
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Initializes a new instance of the <see cref="Resources"/> class.
        /// </summary>
        internal Resources()
        {
        }

        /// <summary>
        /// Gets the cached resource manager used by this class
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("DrariTec.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// Gets or sets the culture used for resource lookups
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string AddNewTCPIPMeter => ResourceManager.GetString("AddNewTCPIPMeter", resourceCulture);

        internal static string AddUnhideMeter => ResourceManager.GetString("AddUnhideMeter", resourceCulture);

        internal static string AppVersion => ResourceManager.GetString("AppVersion", resourceCulture);

        internal static string IPAddress => ResourceManager.GetString("IPAddress", resourceCulture);

        internal static string Language => ResourceManager.GetString("Language", resourceCulture);

        internal static string Name => ResourceManager.GetString("Name", resourceCulture);

        internal static string Optional => ResourceManager.GetString("Optional", resourceCulture);

        internal static string Password => ResourceManager.GetString("Password", resourceCulture);

        internal static string Port => ResourceManager.GetString("Port", resourceCulture);

        internal static string Settings => ResourceManager.GetString("Settings", resourceCulture);

        internal static string ShowHiddenMeters => ResourceManager.GetString("ShowHiddenMeters", resourceCulture);

        internal static string Unassigned => ResourceManager.GetString("Unassigned", resourceCulture);

        internal static string UnHide => ResourceManager.GetString("UnHide", resourceCulture);
    }
}
