using System.Reactive;
using System.Threading.Tasks;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.VelveDor.Interface;

namespace BrireTo.SDK.VelveDor.Base
{
    public abstract partial class MeterViewModelBase : TabViewModelBase, IMeterViewModel
    {
        string _block1String;
        string _block2String;
        string _block3String;
        string _block4String;

        public virtual string Block1String { set => RaiseAndSetIfChanged(ref _block1String, value); }
        public virtual string Block2String { set => RaiseAndSetIfChanged(ref _block2String, value); }
        public virtual string Block3String { set => RaiseAndSetIfChanged(ref _block3String, value); }
        public virtual string Block4String { set => RaiseAndSetIfChanged(ref _block4String, value); }

        public override string InfoBlock1 => _block1String;
        public override string InfoBlock2 => _block2String;
        public override string InfoBlock3 => _block3String;
        public override string InfoBlock4 => _block4String;

        public virtual ReactiveCommand<Unit, Unit> UpdateFirmwareCommand => null;
        public virtual ReactiveCommand<Unit, Unit> UpdateOptionsCommand => null;
        public virtual ReactiveCommand<Unit, Unit> UpdateIntEtCommand => null;

        public virtual void OnUpdateProgress(object sender, ProgressEventArgs e) { }

        public override Task SetMultiSelectCheckVisibilityAsync()
        {
            MultiSelectCheckVisibility = IsOnline ? VisibleState.Visible : VisibleState.Collapsed;
            return Task.CompletedTask;
        }

        public override Task<bool> ShowMultiSelectCheckForEventAsync(MultiSelectEvent eventType)
            => Task.FromResult(IsOnline && eventType != MultiSelectEvent.None);

        public virtual BrireTo.SDK.LorvaDex.Interface.IMeterModel MeterModel { get; set; }
    }
}
