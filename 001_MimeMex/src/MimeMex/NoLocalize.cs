/*
 * Supplies a fixed set of string constants. Each one is a private static readonly field read
 * through a public static getter. Most values match their property names exactly. SYMpercent,
 * peak_PARmaxPAR and LAFTM5 differ, because their values contain %, slashes, commas or
 * parentheses, which C# identifiers cannot hold. Every getter is marked NoInlining, so the JIT
 * keeps each read as a real method call and does not copy the field load into callers. The class
 * is static and the fields are readonly, so nothing can create an instance or change a value after
 * type initialization.
 */
using System.Runtime.CompilerServices;
namespace BrireTo.SDK.MimeMex
{
    public static class NoLocalize
    {
        /// <summary>
        /// Like every property in this class, the getter only returns the field declared just below
        /// it.
        /// </summary>
        public static string Hanning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strHanning; }
        }
        /// <summary>
        /// The field is static readonly rather than const, so callers in other assemblies read it
        /// at run time instead of compiling in their own copy.
        /// </summary>
        private static readonly string strHanning = "Hanning";

        // Shared Constants

        public static string A
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strA; }
        }
        /// <summary>
        /// Single-letter values such as A, E, R, W, T and V are returned exactly as written, in
        /// upper case.
        /// </summary>
        private static readonly string strA = "A";
        
        public static string Time_History
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strTime_History; }
        }
        private static readonly string strTime_History = "Time_History";
        
        public static string SYMpercent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strSYMpercent; }
        }
        /// <summary>
        /// The property name spells out the symbol, but the value is the single character %.
        /// </summary>
        private static readonly string strSYMpercent = "%";
        
        public static string E
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strE; }
        }
        private static readonly string strE = "E";

        public static string R
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strR; }
        }
        private static readonly string strR = "R";

        public static string W
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strW; }
        }
        private static readonly string strW = "W";

        public static string T
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strT; }
        }
        private static readonly string strT = "T";

        public static string already_belongs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return stralready_belongs; }
        }
        /// <summary>
        /// The underscore is kept in the value, so it matches the property name character for
        /// character.
        /// </summary>
        private static readonly string stralready_belongs = "already_belongs";

        public static string eq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return streq; }
        }
        private static readonly string streq = "eq";

        public static string N8
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strN8; }
        }
        /// <summary>
        /// N8 and N40 are text, not numbers, and each returns its own name as a two- or
        /// three-character string.
        /// </summary>
        private static readonly string strN8 = "N8";

        public static string N40
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strN40; }
        }
        private static readonly string strN40 = "N40";

        // Thermal Gradient + Strain
        public static string peak_PARmaxPAR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strpeak_PARmaxPAR; }
        }
        /// <summary>
        /// The value holds a slash, a comma and parentheses that the identifier drops, so it is
        /// "peak/(PAR,maxPAR)" rather than "peak_PARmaxPAR".
        /// </summary>
        private static readonly string strpeak_PARmaxPAR = "peak/(PAR,maxPAR)";

        // Fatigue
        public static string max
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strmax; }
        }
        /// <summary>
        /// Both max and min are lowercase, so any case-sensitive comparison against them must use
        /// lowercase text.
        /// </summary>
        private static readonly string strmax = "max";

        public static string min
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strmin; }
        }
        private static readonly string strmin = "min";

        // Sound Energy Addition
        public static string SEA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strSEA; }
        }
        private static readonly string strSEA = "SEA";

        // sAD
        public static string LAFTM5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strLAFTM5; }
        }
        /// <summary>
        /// The value keeps the parentheses around 5 that the identifier LAFTM5 omits, giving
        /// "LAFTM(5)".
        /// </summary>
        private static readonly string strLAFTM5 = "LAFTM(5)";

        // Pure Tones
        public static string peak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strpeak; }
        }
        private static readonly string strpeak = "peak";

        // TimeWithLimits
        public static string Ieq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strIeq; }
        }
        private static readonly string strIeq = "Ieq";

        public static string V
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strV; }
        }
        private static readonly string strV = "V";

        // Time

        public static string Ldn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strLdn; }
        }
        /// <summary>
        /// Ldn and Lden differ by one letter, and each returns its own name, so swapping the
        /// properties changes the text a caller receives.
        /// </summary>
        private static readonly string strLdn = "Ldn";


        public static string LDay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strLDay; }
        }
        private static readonly string strLDay = "LDay";

        public static string LNight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strLNight; }
        }
        private static readonly string strLNight = "LNight";

        public static string Lden
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strLden; }
        }
        private static readonly string strLden = "Lden";

        public static string LEvening
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strLEvening; }
        }
        private static readonly string strLEvening = "LEvening";

        // Le

        public static string LeDay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strLeDay; }
        }
        /// <summary>
        /// The Le-prefixed values are separate strings from the L-prefixed group above: LeDay gives
        /// "LeDay" while LDay gives "LDay".
        /// </summary>
        private static readonly string strLeDay = "LeDay";

        public static string LeNight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strLeNight; }
        }
        private static readonly string strLeNight = "LeNight";

        public static string LeEvening
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return strLeEvening; }
        }
        private static readonly string strLeEvening = "LeEvening";
    }
}
