/*
 * Subclasses the Properties Resources type unchanged, adding no members of its own.
 */
using BrireTo.SDK.MimeMex.Properties;
using System.Resources;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.MimeMex
{
    public class ResourceProxy : Resources
    {
        

    }
}
