namespace BrireTo.SDK.VelveDor.ViewModels
{
    #region Using Directives

    using BrireTo.SDK.LorvaDex.Core;
    using BrireTo.SDK.LorvaDex.Interface;
    using BrireTo.SDK.LorvaDex.Utilities;
    using BrireTo.SDK.LDDialogServiceStd.Core;
    using BrireTo.SDK.VelveDor.Base;
    using BrireTo.SDK.VelveDor.Interface;
    using ReactiveUI;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Reactive.Disposables;
    using System.Reactive.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    #endregion

    /// <summary>
    /// Encapsulate data about and viewmodel irectory tab presentation
    /// </summary>
    public class ProjectTabViewModel : CollectionTabViewModel, IProjectViewModel
    {
        private Task _initialization;
        public override Task Initialization { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        #region Construction and Initialization
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectTabViewModel()
        {
        }

        /// <summary>
        /// Constructor: Initializes an instance of the ProjectTabViewModel class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectTabViewModel(IDeviceContainer container) : base(container)
        {
        }
        #endregion Construction And Initialization

        #region Directory-Browser Properties
        public override int Depth { [MethodImpl(MethodImplOptions.NoInlining)]get; }

 #region Use for setting multi-select state

        private bool _isMultiSelectChecked;
        /// <summary>
        /// Current state of Windows' Multi-select checkbox.
        /// </summary>
        public override bool IsMultiSelectChecked { [MethodImpl(MethodImplOptions.NoInlining)]set { _isMultiSelectChecked = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshLocalFileList()
        {
        }

        private readonly ObservableAsPropertyHelper<bool> _isMultiSelectCheckVisible;
        /// <summary>
        /// The result of all conditions contributing to visibility of the Multi-Select CheckBox.
        /// The available conditions are defined in the Enum MultiSelectCheckVisible.
        /// </summary>
        public override bool IsMultiSelectCheckVisible { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        private VisibleState _isMultiSelectCheckVisibility;
        /// <summary>
        /// Enumerated condition for whether the Multi-Select CheckBox is to be visible.
        /// The Enumerated state is translated into a boolean by a shared code ObservableAsPropertyHelper.
        /// This property is for use on Windows and Android.
        /// </summary>
        public override VisibleState MultiSelectCheckVisibility { [MethodImpl(MethodImplOptions.NoInlining)]set { _isMultiSelectCheckVisibility = value; } }

        private VisibleState _isMultiSelectWarningVisibility;
        /// <summary>
        /// When the user responds to the host-managed hint dialog to change Multi-Select Mode to User-Managed, this property informs the web site.
        /// The web site clears the state of any selected files; then it sends the projects-tab init response.
        /// </summary>
        public override VisibleState MultiSelectWarningVisibility { [MethodImpl(MethodImplOptions.NoInlining)]set { _isMultiSelectWarningVisibility = value; } }

        private ImageId _multiSelectWarningIcon;
        /// <summary>
        ///  Shows the click-to-use balloon or the click-to-hide balloon.
        /// </summary>
       public override ImageId MultiSelectWarningIcon { [MethodImpl(MethodImplOptions.NoInlining)]set { _multiSelectWarningIcon = value; } }

        private string _multiSelectWarningTooltip;
        /// <summary>
        /// String contents of the warning tooltip when ErrorCount is greater than zero.
        /// </summary>
        public override string MultiSelectWarningTooltip { [MethodImpl(MethodImplOptions.NoInlining)]set { _multiSelectWarningTooltip = value; } }
        #endregion Use for setting multi-select state
        #endregion Directory-Browser Properties

        #region Disposal

        private CompositeDisposable _disposables;

        private int _activatedCount;

        private bool _isDisposed;

        public override bool IsDisposed { [MethodImpl(MethodImplOptions.NoInlining)]set { _isDisposed = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Repeat calls return here, so the disposables and the region entry are released at
            // most once per disposed state.
            if (_isDisposed) return;
            // _disposables may still be null if the view model was never activated, hence the
            // null-conditional call.
            _disposables?.Dispose();
            // The region entry is removed only when a region name was assigned; without one there
            // is nothing to remove.
            if (RegionManager.RegionName != null)
                RegionManager.Regions.Remove(RegionManager.RegionName);
            // Only an explicit Dispose marks the instance disposed. A call with disposing false
            // releases the resources but leaves the flag clear, so a later call runs the cleanup
            // again.
            if (disposing)
            {
                _isDisposed = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("ReSharper", "UnusedVariable")]
        [SuppressMessage("ReSharper", "RedundantArgumentDefaultValue")]
        private async void SetDisposer(CompositeDisposable d)
        {
            this.Log().Debug(this, "SetDisposer Cnt: " + _activatedCount);
            this.Log().Debug(this, "SetDisposer" + _activatedCount);
            // The post-increment compares the old count, so only the first activation (count 0 →
            // 1) clears _isDisposed. Later activations just count up.
            if (_activatedCount++ == 0)
            {
                _isDisposed = false;
            }
        }
        #endregion Disposal

        #region Check State

        private bool _isChecked;
        public bool IsChecked { get => _isChecked; [MethodImpl(MethodImplOptions.NoInlining)]set => this.RaiseAndSetIfChanged(ref _isChecked, value); }

        private bool _isHidden;
        public bool IsHidden { get => _isHidden; [MethodImpl(MethodImplOptions.NoInlining)]set => this.RaiseAndSetIfChanged(ref _isHidden, value); }

        /// <summary>
        /// State of the project's check box: null when only some of its children are checked.
        /// </summary>
        internal bool? _currentCheckableState;
        #endregion Check State

    }
}
