/*
 * Marker attributes sharing a TwoWay flag that defaults to true. Subclasses add units with a
 * precision of 1, an M/d/yyyy date format, a d:h:m:s duration format, or nothing for arrays.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class KoObservableAttribute : Attribute
    {
        public bool TwoWay = true;
    }

    public class KoObservableWithUnitsAttribute : KoObservableAttribute
    {
        public string units = null;
        public int precision = 1;
    }

    public class KoObservableDateTimeAttribute : KoObservableAttribute
    {
        public string format = "M/d/yyyy";
    }

    public class KoObservableDurationAttribute : KoObservableAttribute
    {
        public string format = "d:h:m:s";
    }

    public class KoObservableArrayAttribute : KoObservableAttribute { }
}
