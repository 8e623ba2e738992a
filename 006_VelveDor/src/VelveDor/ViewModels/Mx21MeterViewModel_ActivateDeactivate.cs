/*
 * Activation reads the meter settings and only then bumps the activation counter, so the count
 * reflects completed reads.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Interface;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        /// <summary>
        /// async void, so callers cannot await it and its exceptions are not returned to them.
        /// </summary>
        async void Activate(CompositeDisposable d)
        {
            await MyModel.ReadSettingsAsync();
            IncrementActivation(1);
        }

        void IncrementActivation(int y) { _activatedCount += y; }
    }
}
