/*
 * Stores a static language string and an instance ResourceProxy reference, calling the static
 * LookUp hook before setting Language or reading Resources.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.MimeMex
{
    public class Lang
    {
        private ResourceProxy _resource = null;

        private static String _language = null;

        /// <summary>
        /// Write-only because there is no getter, so the stored value can only be read inside this
        /// class.
        /// </summary>
        public static String Language
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { LookUp(); _language = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LookUp()
        {
        }

        public ResourceProxy Resources
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { LookUp(); return _resource; }
        }

    }
}
