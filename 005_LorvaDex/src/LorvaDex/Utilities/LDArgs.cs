/*
 * Dictionary of named objects whose indexer setter stores the value, then passes the key and the
 * dictionary itself to the virtual SerializeProperty hook for subclasses.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class LDArgs : Dictionary<string,object>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LDArgs() : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LDArgs(IDictionary<string, object> dictionary) : base(dictionary)
        {
        }

        /// <summary>
        /// The hook runs only for assignments through an LDArgs-typed reference. Add, and writes
        /// through a Dictionary or IDictionary reference, bypass it.
        /// </summary>
        public new object this[string key]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base[key] = value;
                IDictionary<string, object> args = this;
                SerializeProperty(key, ref args);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SerializeProperty(string key, ref IDictionary<string, object> args)
        {
        }
    }
}
