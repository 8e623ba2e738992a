using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using NeoSmart.AsyncLock;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Legacy;

#pragma warning disable

namespace BrireTo.SDK.ObviRa.Models
{
    public abstract partial class SlmMeterModelBase : MeterModelBase, ISlmMeterModel
    {
        protected Task _initialization;
        public override Task Initialization => _initialization;

        private JArray _fileList;

        public JArray FileList
        {
            set => _fileList = value;
        }

        public static readonly int FileListPageSize = 1500;
        const int SizeOfLdBinHeader = 20;

        static void WriteLdBinHeader(Stream dest, long size)
        {
            if (size > 0)
            {
                var buf = new byte[SizeOfLdBinHeader];

                var tags = ReadBits(true, false, false, false, false, false);
                LittleEndianWriter.WriteUInt32Bits(0x00000008, tags, 0, buf);
                buf[0] |= (byte)LdBinSignature.CiMaskAsInt;
                buf[1] |= 0x7F;

                LittleEndianWriter.WriteUInt64(0x1E651E68FFFF1000, buf, 4);
                LittleEndianWriter.WriteUInt64((ulong)size, buf, 12);

                dest.Write(buf, 0, buf.Length);
            }
        }

        private void OnOutputDataReceived(object sender, DataReceivedEventArgs e) => Debug.WriteLine(e.Data);
        private void OnErrorDataReceived(object sender, DataReceivedEventArgs e) => Debug.WriteLine(e.Data);
        private CompositeDisposable _disposables;
        private int _activatedCount;

        private FileManagerHelperBase _fmHelper;
        protected static readonly int TIMEOUT_FOR_SETTINGS_KICKOUT = 3; // 3 seconds

        /// <remarks>
        /// Intentional, to avoid unnecessary waiting during Settings navigation which already waits for us to respond, but
        /// does so by checking against <see cref="MeterModelBase.MeterIsBusy"/>, so we must not wait too long here or we'll confuse that navigation logic.
        /// Its very common to do a getdatafilelist from the REODER screen. We dont want to stop the call from going through just because the
        /// user wants to change one setting. But the logic handling the settings coming back may need to check and see that the meter is busy
        /// already, and just complete the navigation appropriately, without navigating to the settings view, or just popping back to the MeterInformation
        /// view.
        /// </remarks>
        private readonly int _cmdDelay = 3000;
        private bool _inGettingListing;
        public override bool IsDisposed
        {
            set
            {
                if (value)
                    _fmHelper = null;
                else
                    InitFileManagerHelper();
            }
        }

        private int _oldFileCount;
        private object _getDataFileListLock = new object();
        private const int EXTRA_FILE_COUNT = 1500;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _disposables?.Dispose();
            _disposables = null;
        }

        private bool _isDisposed;

        async void OnActivated(CompositeDisposable d)
        {
            _isDisposed = false;
            // cannot check for != than Issue.NoIssues because then it messes with the programming in BaseVM. So only check for InFirmwareUpdateEnum
            if (Issues == Issue.InFirmwareUpdateEnum)
            {
                FailWithMessage("This is to help rid (close) the continual ASYNC communications TimeoutException:new TimeoutException(TranslateExtension.GetValue)");
                return;
            }
            var cmdMeterInfo = CommandFactory.Create<KeyInfoObject>(CommandType.MeterInfo);
            var jProp = await ExecuteAsync(cmdMeterInfo).ConfigureAwait(false);
            var jObj = (JObject)jProp?.GetValue(cmdMeterInfo.Name);
            TotalFileCacheCountInMeter = jObj?.GetValue(nameof(TotalFileCacheCountInMeter))?.Value<int>() ?? 0;
            d.Add(this);
        }

        void FailWithMessage(string s)
        {
            void Fail()
            {
                System.Environment.FailFast(LDStrings.Str._45_BEFORE + s + LDStrings.Str._44_AFTER);
            }
            LDMD.App.RunOnMainThread(Fail);
            return;
        }
    }
}
