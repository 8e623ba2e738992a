/*
 * Starts the app on iOS. It first replaces a Thai Buddhist calendar in the current culture with a
 * Gregorian one, then initializes Xamarin.Forms. After that it registers the platform service
 * classes with DependencyService and loads the shared App. The calendar change runs before
 * Forms.Init.
 */
using System;
using System.Linq;
using System.Net.Security;

using Foundation;
using UIKit;

using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;

using DrariTec.Utilities;

using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    // The UIApplicationDelegate for the application. This class is responsible for launching the
    // User Interface of the application, as well as listening (and optionally responding) to application events from iOS.
    [Register("AppDelegate")]
    public class AppDelegate : FormsApplicationDelegate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool FinishedLaunching(UIApplication app, NSDictionary options)
        {
            InitThaiCalendarCrashFix();
            global::Xamarin.Forms.Forms.Init();

            //the platform services the app gets through DependencyService
            DependencyService.Register<BaseURL_iOS>();
            DependencyService.Register<DeviceHelperiOS>();
            DependencyService.Register<DeviceOrientationiOS>();
            DependencyService.Register<LDCheckWifiiOS>();
            DependencyService.Register<HttpClientFactoryiOS>();
            DependencyService.Register<OpenPDFiOS>();
            DependencyService.Register<DispatcherHelperEx>();
            DependencyService.Register<LocalizeiOS>();

            // The registrations above must come first, because App is constructed here and
            // resolves services through DependencyService.
            LoadApplication(new App());
            return base.FinishedLaunching(app, options);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InitThaiCalendarCrashFix()
        {
            try
            {
                //fix thai calendar crash: replace a ThaiBuddhist calendar with a Gregorian one
                var currcult = System.Threading.Thread.CurrentThread.CurrentCulture.Clone() as System.Globalization.CultureInfo;
                // A cloned culture is writable, so its formats can be changed. When its calendar
                // is ThaiBuddhistCalendar, the whole format object is replaced by a fresh
                // DateTimeFormatInfo, which has invariant patterns and the Gregorian calendar. Any
                // other culture keeps its own format object.
                var nDTFO = currcult.DateTimeFormat.Calendar is System.Globalization.ThaiBuddhistCalendar
                          ? new System.Globalization.DateTimeFormatInfo()
                          : currcult.DateTimeFormat;
                var nCalendar = nDTFO.Calendar is System.Globalization.ThaiBuddhistCalendar
                              ? new System.Globalization.GregorianCalendar()
                              : nDTFO.Calendar;
                nDTFO.Calendar = nCalendar;
                currcult.DateTimeFormat = nDTFO;

                System.Type type = typeof(System.Globalization.CultureInfo);
                // Writes the clone into a non-public static field of CultureInfo, looked up by
                // name; the object passed to SetValue is ignored for a static field. If the field
                // is absent, GetField returns null and SetValue throws, which the catch only logs,
                // leaving the culture as it was.
                var internalProperty = type.GetField("s_currentThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                internalProperty.SetValue(type, currcult);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"{ex}");
            }
        }

        /// <summary>
        /// Adds nothing to the coder, so no application state is encoded here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WillEncodeRestorableState(UIApplication application, NSCoder coder)
        {
        }
    }
}
