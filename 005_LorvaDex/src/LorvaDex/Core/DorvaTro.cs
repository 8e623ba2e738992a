using System.Threading;
using System.Data.SqlTypes;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GalaSoft.MvvmLight.Messaging;
using System.IO.Compression;
using System.Globalization;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Only the calling thread's culture changes. Threads already running and thread-pool work keep
    /// their own culture.
    /// </summary>
    public static class DorvaTro
    {
        // Number format to use globally for forcing 1234.56 style. Needed for non-US
        // locations which have 1234,56 number format. Do no use 'N' or 'F' for format
        // specifiers as that would be affected by non-invariant locale.
        public static void SetDefaultCulture(CultureInfo culture)
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
