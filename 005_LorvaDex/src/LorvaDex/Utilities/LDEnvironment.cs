/*
 * Holds process-wide settings in static fields, most of them set through write-only properties,
 * and derives two flags from the command line. InitCommandLineArgs first filters the raw arguments
 * into _commandLineArgs, then parses that array to set _finalizeInstall and _debug. Parsing
 * therefore sees only the arguments that survived filtering. Version and InManufacturing are
 * computed once, when the type initializes, from assembly metadata.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class LDEnvironment
    {
        /// <summary>
        /// A tag becomes a switch by prefixing a dash, so debug is matched as -debug.
        /// </summary>
        public enum CmdLineTags
        {
            debug,
            easyDevTools,
            showKitCfg,
            dbconsole,
            r,
            hld,
            m,
            verbose,
            v,
            exportAudio,
            ea,
            exportXlsx,
            ex,
            exportXml,
            el,
            exportUsb,
            eu
        }

        static bool _debug = false;
        public static bool Debug { set => _debug = value; }

        static string _connectionServiceName;
        public static string ConnectionServiceName { set => _connectionServiceName = value; }

        static string _automationServiceName;
        public static string AutomationServiceName { set => _automationServiceName = value; }

        static bool _finalizeInstall = false;
        public static bool FinalizeInstall { get => _finalizeInstall; private set => _finalizeInstall = value; }
        static bool _showRecalcSection = false;
        public static bool ShowRecalcSection { set => _showRecalcSection = value; }

        static uint _fileUploadRetries = 0;
        public static uint FileUploadRetries { set => _fileUploadRetries = value; }
        static uint _fileUploadBlockSize = 0;
        public static uint FileUploadBlockSize { set => _fileUploadBlockSize = value; }

        static string[] _commandLineArgs;
        public static string[] CommandLineArgs { set => _commandLineArgs = value; }
        public static string Version { get; } = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// The null-conditional access combined with == true yields false when there is no entry
        /// assembly. Contains is case-sensitive.
        /// </summary>
        public static bool InManufacturing { get; } = Assembly.GetEntryAssembly()?.Location.Contains("Manufacturing") == true;
        /// <summary>
        /// In some test setups you can't run the preboot process as you need an inf driver that will
        /// have to be signed. In those cases we will need a way to disable it.
        /// </summary>
        static bool _skipPreBoot;
        public static bool SkipPreBoot { set => _skipPreBoot = value; }

        public static void InitCommandLineArgs(IEnumerable<string> args)
        {
            // Filtering must come first, because ParseCommandLineArgs reads only the array that
            // filtering stores.
            CleanCommandLineArgs(args);
            ParseCommandLineArgs();
        }

        static void ParseCommandLineArgs()
        {
            // Null or empty input leaves both flags as they were.
            if (_commandLineArgs?.Any() == true)
            {
                // This is an exact, case-sensitive match, so -finalize sets the flag and -Finalize
                // does not. The flag is reset to false whenever the array is non-empty but lacks
                // the switch.
                _finalizeInstall = _commandLineArgs.Any(r => r == "-finalize");

                #region Logging Config.
                // Debug Logging.
                _debug = _commandLineArgs.Any(r => r.Equals($"-{CmdLineTags.debug}", StringComparison.CurrentCultureIgnoreCase));
                #endregion
            }
        }

        static void CleanCommandLineArgs(IEnumerable<string> args)
        {
            // With null or empty args the earlier _commandLineArgs stays in place, and
            // ParseCommandLineArgs then reads that earlier array.
            if (args?.Any() == true)
            {
                // For whatever reason, BEL passes in the name of the application in the
                // command line args.  This is a problem.  We can't add logic in LSD. Clean it here.
                string root = "BrireTo.";
                string rootLowered = root.ToLower(CultureInfo.CurrentCulture);

                // Three filters drop an argument. The first drops it when it is exactly Env, Nunit
                // or LDBLEImp in any case, so nunit goes and nunit3 stays. The second drops it
                // when it starts with the name in the second pattern. The third drops it when it
                // ends with that name, a dot, more text and exe, which catches full executable
                // paths.
                _commandLineArgs = (from a in args
                                    where !Regex.IsMatch(a, @"\A^(Env|Nunit|LDBLEImp)\z", RegexOptions.IgnoreCase)
                                    where !Regex.IsMatch(a, @"^[Ll]arson[Dd]avis")
                                    where !Regex.IsMatch(a, @"[Ll]arson[Dd]avis\..+\.exe$")
                                    select a).ToArray();
            }
        }
    }
}
