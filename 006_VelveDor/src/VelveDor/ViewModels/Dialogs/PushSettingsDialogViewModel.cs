/*
 * Backs a dialog that loads a JSON settings file and sends it to the meters the user ticks. The
 * file command fills the path and file name and marks a file as chosen. The meter list marks
 * meters as available and watches each meter model's IsConnected changes, dropping meters that
 * disconnect. A push joins path and name, loads the file through the JsonSettingsFileIO, and
 * parses its text into a JObject held by the PushSpartanSettings instance. It then sends to each
 * ticked M730 meter in turn, and the progress events coming back go through OnUpdateProgress,
 * which sets the status text and the Cancel/Close caption.
 */
using System;
using System.IO;
using Humanizer;
using System.Linq;
using Newtonsoft.Json;
using System.Reactive.Linq;
using NeoSmart.AsyncLock;
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;
using System.Reactive.Disposables;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Properties;
using Newtonsoft.Json.Linq;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using System.Runtime.CompilerServices;
using BrireTo.SDK.VelveDor.ViewModels.FileManagement;

namespace       BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public class PushSettingsDialogViewModel    :   ReactiveObservableBase, ICustomDialogViewModel
    {
        #region Declarations

        /// <summary>
        /// Meters offered for the push. The PushList setter and Model_PropertyChanged each replace
        /// the whole list; neither edits it in place. CheckAllMeters and ClearAllMeters change only
        /// the entries' IsSelected flags.
        /// </summary>
        List<IMeterViewModel> _pushList;
        string _selectedPathFileName;
        string _selectedFileName;
        bool _pushButtonEnabled;
        bool _fileSelected;
        bool _meterSelected;
        bool _isStatusVisible;
        string _statusMessage;
        string _cancelCloseButtonText;

        /// <summary>
        /// Last file-picker outcome. The select command writes this field directly, so no change
        /// notice is raised for Result.
        /// </summary>
        bool?           _result;
        bool            _isModal;
        bool            _cancelPush;
        bool            _cancelCloseButtonIsClose;
        /// <summary>
        /// Set only by the MeterType constructor, and so also by the panel constructor. With the
        /// parameterless constructor, Model, Pusher and _settingsFileInteractions stay null, while
        /// PushToMeters and CancelInProgressPushes dereference them.
        /// </summary>
        MeterType       Model;
        PushSpartanSettings Pusher;
        JsonSettingsFileIO  _settingsFileInteractions;

        RelayCommand<string> _selectFileCommand;
        RelayCommand _pushToMetersCommand;
        RelayCommand _checkAllCommand;
        RelayCommand _clearAllCommand;
        bool _isDisposed;

        #endregion Declarations
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PushSettingsDialogViewModel()
        {
            // Blank placeholder; OnActivated later replaces it with the SelectSettingsFile prompt.
            SelectedPathFileName = "   ";
            this.WhenActivated((CompositeDisposable d) => OnActivated(d));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PushSettingsDialogViewModel(MeterType type)
        {
            SelectedPathFileName = "   ";
            Model = type;
            Pusher = new PushSpartanSettings();
            // From here on, every progress event this pusher raises reaches OnUpdateProgress,
            // which updates the status text and button caption.
            Pusher.SendMessage += OnUpdateProgress;
            _settingsFileInteractions = new JsonSettingsFileIO();
            this.WhenActivated((CompositeDisposable d) => OnActivated(d));
        }

        /// <summary>The panel's dialog that pushes Spartan settings to the meters.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PushSettingsDialogViewModel(DevicePanelViewModel devicePanel) : this(MeterType.M730)
        {
        }

        #endregion Constructors
        #region Properties

        public List<IMeterViewModel> PushList
        {
            get => _pushList;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _pushList = value;
                // The loop body sets MeterSelected, so an empty list leaves MeterSelected at its
                // earlier value, and any non-empty list sets it true. Each meter model is cast to
                // INotifyPropertyChanged and gets Model_PropertyChanged attached, so later
                // disconnects can prune the list.
                foreach (var item in _pushList)
                {
                    MeterSelected = _pushList.Count > 0;
                    ((System.ComponentModel.INotifyPropertyChanged)item.MeterModel).PropertyChanged += Model_PropertyChanged;
                }
            }
        }

        public string SelectedPathFileName
        {
            get => _selectedPathFileName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _selectedPathFileName, value);
        }

        public string SelectedFileName
        {
            get => _selectedFileName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _selectedFileName, value);
        }

        public bool PushButtonEnabled
        {
            get => _pushButtonEnabled;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _pushButtonEnabled, value);
        }

        public bool FileSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                RaiseAndSetIfChanged(ref _fileSelected, value);
                // PushButtonEnabled copies whichever of FileSelected or MeterSelected was set
                // last, not both. FileSelected = true followed by MeterSelected = false leaves it
                // false, and the reverse order leaves it true. The push command's CanExecute
                // checks both flags.
                PushButtonEnabled = value;
            }
        }

        public bool MeterSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                RaiseAndSetIfChanged(ref _meterSelected, value);
                // Same last-writer rule as FileSelected: this assignment overwrites whatever
                // FileSelected put there.
                PushButtonEnabled = value;
            }
        }

        public bool IsStatusVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isStatusVisible, value);
        }

        public string StatusMessage
        {
            get => _statusMessage;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _statusMessage, value);
        }

        public string CancelCloseButtonText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _cancelCloseButtonText, value);
        }

        public bool? Result
        {
            get => _result;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _result, value);
        }

        public bool IsModal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isModal, value);
        }

        public bool CancelPush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _cancelPush, value);
        }

        public bool cancelCloseButtonIsClose
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _cancelCloseButtonIsClose, value);
        }

        public DateTime ScheduleTime { get; set; }
        public double ScheduleMinimum { get; set; }
        public double ScheduleMaximum { get; set; }
        public double ScheduleUpdateOffset { get; set; }

        #endregion Properties

        #region Commands

        public RelayCommand<string> SelectFileCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _selectFileCommand; }
        public RelayCommand PushToMetersCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _pushToMetersCommand; }
        public RelayCommand CheckAllCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _checkAllCommand; }
        public RelayCommand ClearAllCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _clearAllCommand; }

        /// <summary>
        /// Sets the flag on Pusher. It does not set this object's CancelPush, which is the flag
        /// OnUpdateProgress checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelInProgressPushes() => Pusher.CancelPush = true;

        /// <summary>
        /// Ticks every entry in the list and backs CheckAllCommand. A null list throws here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckAllMeters() => _pushList.ForEach(mvm => mvm.IsSelected = true);

        #endregion Commands
        #region Command Methods

        /// <summary>
        /// Builds the four commands each time the view activates this object, so the command
        /// properties return null before the first activation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnActivated(CompositeDisposable d)
        {
            _selectFileCommand = new RelayCommand<string>(async filter =>
            {
                var dgd = new OpenFileDialogViewModel();
                dgd.FileFilter = filter;
                var dialog = dgd;
                // Only a true result copies the chosen path and name and sets FileSelected. A
                // cancelled dialog (false or null) keeps the earlier choice and the earlier
                // FileSelected state.
                _result = await dialog.ShowDialogAsync();
                if (_result == true)
                {
                    SelectedPathFileName = dgd.SelectedPathFilename;
                    SelectedFileName = dgd.SelectedFilename;
                    FileSelected = true;
                }
            });

            // CanExecute needs a chosen file and a non-empty meter list. Whether any meter is
            // actually ticked is not checked here.
            _pushToMetersCommand = new RelayCommand(PushToMeters, () => _fileSelected && _meterSelected);
            _checkAllCommand = new RelayCommand(CheckAllMeters);
            _clearAllCommand = new RelayCommand(ClearAllMeters);

            // Replaces the blank constructor value with the prompt text shown until a file is
            // picked.
            SelectedPathFileName = Resources.SelectSettingsFile;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async void PushToMeters()
        {
            cancelCloseButtonIsClose = false;
            IsStatusVisible = true;
            // Path.Combine adds a separator between the parts, for example folder cfg and name
            // a.json give cfg\a.json on Windows. If the second part is rooted, Path.Combine
            // returns it alone.
            var selectedFilename = Path.Combine(_selectedPathFileName, _selectedFileName);

            // The load has to finish before FileResult is read on the next line.
            await _settingsFileInteractions.Load(selectedFilename);

            // The parsed object is handed to Pusher once, and every meter push below reuses it.
            // Malformed JSON throws here. Because the method is async void, that exception does
            // not reach the command's caller.
            Pusher.JsonObject = JsonConvert.DeserializeObject<JObject>(_settingsFileInteractions.FileResult);

            // Only ticked entries of type M730MeterViewModel are sent; other meter view models are
            // skipped. Each push is awaited before the next one starts.
            foreach (var meterVM in _pushList.OfType<M730MeterViewModel>().Where(m => m.IsSelected))
                await Pusher.PushSettings(_settingsFileInteractions, selectedFilename, new[] { meterVM });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnUpdateProgress(PushSpartanSettings pusher, SettingsPushArgs e)
        {
            var resetStatus = new Action(() => StatusMessage = Resources.Ready);
            // Progress 0 shows the connecting text and sets the caption to Cancel; 1 and 2 show
            // the success or failure text and set the caption to Close. Any other value changes
            // nothing. In cases 1 and 2, resetStatus sets Ready, and the next line at once
            // overwrites it.
            switch (e.Progress)
            {
                case 0:
                    // A pending CancelPush on this object turns the connecting step into a reset:
                    // the status goes back to Ready, the flag is cleared and the status area is
                    // hidden. The caption still becomes Cancel.
                    if (_cancelPush)
                    {
                        resetStatus.Invoke();
                        CancelPush = false;
                        IsStatusVisible = false;
                    }
                    else
                        StatusMessage = Resources.ConnectingToMeter;
                    CancelCloseButtonText = Resources.Cancel;
                    break;
                case 1:
                    resetStatus.Invoke();
                    StatusMessage = string.Format(Resources.PushSuccess, $"{e.Grouping} {Resources.Settings}");
                    CancelCloseButtonText = Resources.Close;
                    break;
                case 2:
                    resetStatus.Invoke();
                    StatusMessage = string.Format(Resources.PushFail, $"{e.Grouping} {Resources.Settings}");
                    CancelCloseButtonText = Resources.Close;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ClearAllMeters() => _pushList.ForEach(mvm => mvm.IsSelected = false);

        #endregion Command Methods
        #region ModelFrom Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var plist = new List<IMeterViewModel>();

            switch (e.PropertyName)
            {
                // Only IsConnected changes matter. The list is rebuilt without the sender's view
                // model once its model is no longer connected. For example, with [A, B, C] and B
                // disconnecting, the list becomes [A, C] and MeterSelected stays true; when the
                // last meter goes, MeterSelected becomes false. The field is assigned directly,
                // bypassing the PushList setter, so no handlers are added and a meter that
                // reconnects is not added back.
                case "IsConnected":
                    var model = sender as BrireTo.SDK.ObviRa.Base.MeterModelBase;
                    var mvm = _pushList.Where(mvm1 => mvm1.MeterModel == model).FirstOrDefault();
                    plist.AddRange(_pushList.Where(m => m != mvm || model.IsConnected == true));

                    _pushList = plist;
                    MeterSelected = plist.Count > 0;
                    break;
            }
        }

        #endregion Model From Methods

        #region Disposable

        public bool IsDisposed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isDisposed, value);
        }

        /// <summary>
        /// Empty override: disposing this object releases nothing it holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) { }

        #endregion Disposable
    }


    /// <summary>
    /// Change-notifying holder for a meter type, its display name and a selection flag. All three
    /// properties are write-only and raise a notice only when the value changes.
    /// </summary>
    public class SelectableMeterType    :   ReactiveObservableBase
    {
        bool    _selected;
        string  _name;
        MeterType _type;

        public bool Selected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _selected, value);
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _name, value);
        }

        public MeterType Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _type, value);
        }
    }
}
