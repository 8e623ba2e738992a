using BrireTo.SDK.LorvaDex.Helper;
using LDStrings;
using LDStrings.Utils;
using System;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex;
using BrireTo.SDK.LorvaDex.Algorithm;
using BrireTo.SDK.TelvoTec.Base;
using BrireTo.SDK.TelvoTec.Interface;

namespace BrireTo.SDK.TelvoTec
{
    public class HvmTranslator : TranslatorBase, IHvmTranslator
    {
        private readonly float _meterMinFloatValue;
        private readonly float _meterMaxFloatValue;

        protected readonly int SetupSize;
        protected readonly int RunTimeSize;
        protected readonly int FileNameLengthInBytes;
        protected readonly int FileNameIndex;
        protected readonly int LastSectionLength;
        protected readonly int RecordLength;
        protected readonly int RunTimeOffset;
        protected readonly int MaxDataSectionSize;
        protected readonly int BytesPerSample;
        protected readonly int FileRegisterOffset;

        protected string MachineName;
        protected DateTime prevRecEndTime;
        protected int FileVersionOffset = 16;

        public float MeterMinFloatValue
        {
            get { return _meterMinFloatValue; }
        }

        public float MeterMaxFloatValue
        {
            get { return _meterMaxFloatValue; }
        }
    }
}
