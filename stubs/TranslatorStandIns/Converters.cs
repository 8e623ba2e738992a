// Stand-ins for the converters of other makers' data formats (ACE+, DatPak, BOS, DP dump, DAQPak, RSI, SNPC,
// TA, TestExec, uncertainty and XCA files): no file of these formats is known to this project, so each
// answers every translation with an unsuccessful reply saying its format is not supported.
using System;
using System.IO;
using BrireTo.SDK.TelvoTec.Base;

namespace BrireTo.SDK.TelvoTec.Services
{
    public abstract class UnsupportedFormatTranslator : TranslatorBase
    {
        private readonly string _format;

        protected UnsupportedFormatTranslator(string format, string tabName) : base(tabName)
        {
            _format = format;
        }

        protected override void ReadRecords(Stream file, bool propsOnly, bool autoMerge, bool overallOnly)
        {
            throw new FormatException($"The {_format} data format is not supported");
        }
    }

    public class ACEPlusStdaloneCnvrtr : UnsupportedFormatTranslator { public ACEPlusStdaloneCnvrtr(string tabName) : base("ACE+", tabName) { } }
    public class DatPakBorSnp333 : UnsupportedFormatTranslator { public DatPakBorSnp333(string tabName) : base("DatPak", tabName) { } }
    public class BosHstCnvrtr : UnsupportedFormatTranslator { public BosHstCnvrtr(string tabName) : base("BOS history", tabName) { } }
    public class DpdumpCnvrtr : UnsupportedFormatTranslator { public DpdumpCnvrtr() : base("DP dump", null) { } }
    public class DAQPakLaptopSDK : UnsupportedFormatTranslator { public DAQPakLaptopSDK(string tabName) : base("DAQPak", tabName) { } }
    public class RsiCnvrtr : UnsupportedFormatTranslator { public RsiCnvrtr(string tabName) : base("RSI", tabName) { } }
    public class SnpcCnvrtr : UnsupportedFormatTranslator { public SnpcCnvrtr(string tabName) : base("SNPC", tabName) { } }
    public class TACnvrtr : UnsupportedFormatTranslator { public TACnvrtr(string tabName) : base("TA", tabName) { } }
    public class TestExecSnp161 : UnsupportedFormatTranslator { public TestExecSnp161(string tabName) : base("TestExec", tabName) { } }
    public class FerUcSnp264 : UnsupportedFormatTranslator { public FerUcSnp264(string tabName) : base("uncertainty", tabName) { } }
    public class XCACnvrtr : UnsupportedFormatTranslator { public XCACnvrtr(string tabName) : base("XCA", tabName) { } }
}
