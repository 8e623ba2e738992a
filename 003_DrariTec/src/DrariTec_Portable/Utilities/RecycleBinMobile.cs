using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json;

namespace DrariTec.Utilities
{
    using System = global::System;

    /// <summary>
    /// Recycle bin class for manipulating an recycle bin for deleted meters
    /// </summary>
    public class RecycleBinMobile : IRecycleBin
    {
    }
}
