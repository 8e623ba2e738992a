using System;
using System.Collections.Generic;
using System.Reactive;
using BrireTo.SDK.LorvaDex.Core;
using ReactiveUI;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class LxTMeterModel
    {
        public LxTMeterModel()
        {
            IsLxT = true;
            TimeSynchCmd = ReactiveCommand.CreateFromTask(() =>
                CallSdkAsync(CommandDefinitions.SetMeterTimeDateCmdKey, new Dictionary<string, object> { ["cmd"] = $"T={DateTimeOffset.UtcNow.ToUnixTimeSeconds()}" }));
            ResetDefaultsCmd = ReactiveCommand.CreateFromTask(() => CallSdkAsync("resetDefaults"));
            this.WhenActivated(d => Init(d));
        }

        public ReactiveCommand<Unit, JsonResponse> TimeSynchCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> ResetDefaultsCmd { get; }
    }
}
