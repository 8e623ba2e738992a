using DrariTec.Utilities;
using UIKit;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    internal class BaseURL_iOS : IBaseURL
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseURL_iOS()
        {
        }
    }
}
