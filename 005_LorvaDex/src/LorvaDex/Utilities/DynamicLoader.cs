/*
 * Calls a public static method named Init on a type found by name, inside an assembly already
 * loaded into the current AppDomain.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    #region Statics
    public static class DynamicLoader
    {
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public static void InvokeStatic(string assembly, string qualifiedName, params object[] args)
        {
            // Matches on the simple assembly name only. Zero or several matches both throw, so the
            // name must identify exactly one loaded assembly.
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name == assembly);
            if (assemblies.Count() == 0)
                throw new Exception("Assembly not found: " + assembly);
            else if (assemblies.Count() > 1)
                throw new Exception("Multiple instances loaded of: " + assembly);

            Type target = assemblies.First().GetType(qualifiedName);
            if (target == null)
                throw new Exception("Type not found:" + qualifiedName + " in assembly: " + assembly);

            // The method name is fixed as Init. Its parameter types come from each argument's
            // runtime type, so a null argument throws NullReferenceException from GetType.
            MethodInfo targetMethod = target.GetMethod("Init", BindingFlags.Static | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null);
            if (targetMethod == null)
                throw new Exception("Method not found on type: " + qualifiedName + " with the given arguments.");

            targetMethod.Invoke(null, args);
        }
    }
    #endregion
}
