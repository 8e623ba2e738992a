using System.IO;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Services;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.ObviRa.Models
{
    public abstract partial class SlmMeterModelBase
    {
        int _totalFileCacheCountInMeter;

        protected SlmMeterModelBase()
        {
            IsSlm = true;
            ConnectionManagerBase.Instance.DeviceType = DeviceTypes.SLM;
            InitFileManagerHelper();
            this.WhenActivated(d => OnActivated(d));
        }

        public virtual Task<I831AMeterModel> ComposeAMeterModel(IWelnoVo c, CompositeDisposable d) => Task.FromResult(this as I831AMeterModel);

        public Issue Issues { get; set; }
        protected CommandFactory CommandFactory { get; } = new CommandFactory();
        public int TotalFileCacheCountInMeter { get => _totalFileCacheCountInMeter; set => this.RaiseAndSetIfChanged(ref _totalFileCacheCountInMeter, value); }

        void InitFileManagerHelper() => _fmHelper = new FileManagerHelperSlm_v4_1();

        /// <summary>Sends the command and gives its reply under the command's name.</summary>
        protected async Task<JObject> ExecuteAsync<T>(KeyCommand<T> command)
        {
            var reply = await _connection.RequestAsync(command.Name, null, RequestPriority.Normal).ConfigureAwait(false);
            return reply == null ? null : new JObject { [command.Name] = reply };
        }

        /// <summary>Tag bits, the first argument in the lowest bit.</summary>
        static uint ReadBits(params bool[] bits)
        {
            uint tags = 0;
            for (int i = 0; i < bits.Length; i++)
                if (bits[i])
                    tags |= 1u << i;
            return tags;
        }

        /// <summary>Downloads a record file, written behind its .bin header.</summary>
        public override async Task<JObject> StartFileDownload(string filename, string type, int storage, Stream dest)
        {
            using (var data = new MemoryStream())
            {
                var reply = await base.StartFileDownload(filename, type, storage, data).ConfigureAwait(false);
                WriteLdBinHeader(dest, data.Length);
                data.Position = 0;
                data.CopyTo(dest);
                return reply;
            }
        }
    }
}
