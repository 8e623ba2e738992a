/*
 * Inherits LDConvert's conversion factors and its seconds-splitting helper, adding no members of
 * its own.
 */
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core {
    public class HvmConvert : LDConvert {

    }

}
