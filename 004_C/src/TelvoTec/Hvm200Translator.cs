using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex;
using BrireTo.SDK.LorvaDex.Helper;
using LDStrings.Utils;
using System;

namespace BrireTo.SDK.TelvoTec
{
    public class Hvm200Translator : HvmTranslator
    {
        private const int TH_BLOCK_SIZE = 1000;
        private const int MIN_VALID_LINE_LENGTH = 30;
        private DateTime? _lastUpdate;

        protected void RaiseTranslateProgressEvent(int percent = 0)
        {
        }
    }
}
