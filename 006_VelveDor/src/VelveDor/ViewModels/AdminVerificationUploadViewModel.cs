using System;
using System.IO;
using System.Reactive;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using BrireTo.SDK.SyleTo;
using Humanizer;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public class AdminVerificationUploadViewModel : ReactiveObservableBase, ICustomDialogViewModel
    {
        /// <summary>
        /// FileName and UploadPath stay null until activation, because their helpers are created in
        /// OnActivated rather than here.
        /// </summary>
        public AdminVerificationUploadViewModel ( string baseUrl )
        {
            // File select
            _selectFileCommand = ReactiveCommand.CreateFromTask(async () =>
            {
                // The dialog allows a single file, no folders, and filters to the zip extension.
                var viewModel = new OpenFileDialogViewModel
                {
                    Title = "Open Single File",
                    IsFolderPicker = false,
                    Multiselect = false,
                    Filters =
                    {
                        new DialogFilter
                        {
                            Extension = "zip",
                            Description = "zip files"
                        }
                    }
                };

                // Result keeps the dialog's answer, and only true updates FilePath, so a cancelled
                // dialog leaves the previous path in place. Path.Combine joins folder and file
                // name, treating a missing part as empty.
                Result = await viewModel.ShowDialogAsync();
                if (Result == true)
                    FilePath = Path.Combine(viewModel.SelectedPathFilename ?? "", viewModel.SelectedFilename ?? "");
            } );


            //Okay Command

            _okayCommand = ReactiveCommand.Create ( OkayHandler, this.WhenAnyValue(x => x.FilePath, p => p != null && GetFileName ( p ) != Strs.FileNameNotSet));

            // Cancel closes without copying and has no canExecute, so it can always run.
            _cancelCommand = ReactiveCommand.Create ( CancelHandler);

            // StartWith puts false ahead of what IsExecuting reports. CanAccept therefore starts
            // false, is then true whenever OkayCommand is not running, and is false while it runs.
            var canClassify = OkayCommand.IsExecuting.Select(x => !x).StartWith ( false );
            
            _canAccept = canClassify;

            // Ties the FileName and UploadPath subscriptions to activation; they are disposed
            // through d on deactivation.
            this.WhenActivated((CompositeDisposable d) => OnActivated(d));
        }

        private readonly ReactiveCommand<Unit, Unit> _selectFileCommand;
        private readonly ReactiveCommand<Unit, Unit> _okayCommand;
        private readonly ReactiveCommand<Unit, Unit> _cancelCommand;

        public ReactiveCommand<Unit, Unit> OkayCommand
        {
          get => _okayCommand;
        }

        public ReactiveCommand<Unit, Unit> CancelCommand
        {
          get => _cancelCommand;
        }

        void CancelHandler()
        {
            IsModal = false;
            Close();
        }

        /// <summary>
        /// Folder and destination share one prefix: up to the first ten characters of UploadName,
        /// passed through Humanizer's Underscore. For example, "abcdefghijkl" uses "abcdefghij".
        /// Math.Min keeps Substring in range for names shorter than ten characters, and the file
        /// keeps FileName inside that folder.
        /// </summary>
        void OkayHandler()
        {
            // CreateDirectory also creates missing parent folders and leaves an existing folder as
            // it is. The path is relative, so it resolves against the process's current directory.
            var directoryInfo = Directory.CreateDirectory ( 
                                @".\uploads\Flat-Readings\Normed Readings\_zips\" 
                                + UploadName.Substring ( 0, Math.Min ( 10, UploadName.Length ) ).Underscore() );

            var destinationPath = @".\uploads\Flat-Readings\Normed Readings\_zips\"  
                       + UploadName.Substring ( 0, Math.Min ( 10, UploadName.Length ) ).Underscore()  + "\\" + FileName;

            // Overwrite is true, so a same-named file from an earlier upload is replaced. The
            // dialog only closes if the copy does not throw.
            File.Copy ( FilePath, destinationPath, true );

            IsModal = false;
            Close();
        }
        public ReactiveCommand<Unit, Unit> SelectFileCommand { get => _selectFileCommand; }

        private readonly IObservable<bool> _canAccept;
        public IObservable<bool> CanAccept 
        { 
            get => _canAccept ; 
        }

        private ObservableAsPropertyHelper<string> _noticeOAPH;
        public string Notice => _noticeOAPH?.Value;

        bool? _result;
        bool _isModal;
        /// <summary>
        /// The start path is the current directory, then ZippedReadings, then test.zip. GetFileName
        /// turns it into "test.zip", so OkayCommand can run before any file is picked.
        /// </summary>
        string _filePath = $"{Environment.CurrentDirectory}\\{Strs.ZippedReadingsKey}\\test.zip";
        ObservableAsPropertyHelper<string> _fileNameOAPH;
        ObservableAsPropertyHelper<string> _uploadPathOAPH;
        
        /// <summary>
        /// CommonFilesystem when a folder of that name exists in the current directory, otherwise
        /// UploadTool.
        /// </summary>
        string _uploadFolder = Directory.Exists(Path.Combine(Environment.CurrentDirectory, "CommonFilesystem")) ? "CommonFilesystem" : "UploadTool";
        /// <summary>
        /// Defaults to the current user name, with an empty string as fallback; OkayHandler derives
        /// the destination folder from it.
        /// </summary>
        string _uploadName = Environment.UserName ?? "";


        public Action RequestClose { get; set; }

        /// <summary>
        /// Closing is left to whoever set RequestClose; if it is unset, Close does nothing.
        /// </summary>
        void Close() => RequestClose?.Invoke();

        public bool? Result
        {
            get => _result;
            set => this.RaiseAndSetIfChanged(ref _result, value);
        }

        public bool IsModal
        {
            set => this.RaiseAndSetIfChanged(ref _isModal, value);
        }

        public string FilePath
        {
            set => this.RaiseAndSetIfChanged(ref _filePath, value);
            get => _filePath;
        }

        public string FileName => _fileNameOAPH?.Value;
        public string UploadPath => _uploadPathOAPH?.Value;


        public string UploadFolder
        {
            set => this.RaiseAndSetIfChanged ( ref _uploadFolder, value );
            private get => _uploadFolder;

        }

        public string UploadName
        {
            set => this.RaiseAndSetIfChanged ( ref _uploadName, value );
            private get => _uploadName;

        }

        void OnActivated(CompositeDisposable disposable)
        {
            // Each FilePath value, including the current one delivered on subscription, builds a
            // new helper that replaces _fileNameOAPH. That helper shows GetFileName of the
            // captured value x, or "not set" for null.
            this.WhenAnyValue(x => x.FilePath)
                .Subscribe(x => this._fileNameOAPH = this.WhenAnyValue(xx => xx.FilePath)
                    .Select( i => x != null 
                                    ? GetFileName ( x ) 
                                    : Strs.FileNameNotSet )
                    .ToProperty(this, xx => xx.FileName)).DisposeWith(disposable);

            // The same pattern for UploadPath, using GetRelativeFolderName in place of
            // GetFileName.
            this.WhenAnyValue(x => x.FilePath)
                .Subscribe ( x => this._uploadPathOAPH = this.WhenAnyValue ( xx => xx.FilePath )
                .Select ( i => x != null 
                              ? GetRelativeFolderName ( x ) 
                              : Strs.FileNameNotSet ) 
                .ToProperty ( this, xx => xx.UploadPath )).DisposeWith ( disposable );

        }
        /// <summary>
        /// Turns both slash kinds into dots and splits on dots. With more than two parts it returns
        /// the second-to-last part plus ".zip": "C:\data\reading.zip" splits into C:, data,
        /// reading, zip and gives "reading.zip". "test.zip" has only two parts and gives "not set",
        /// which also disables OkayCommand.
        /// </summary>
        private string GetFileName(string fileName) => fileName.Replace ( "/", "." ).Replace ( "\\", "." ).Split ( '.' ).Length > 2 
                                                       ? fileName.Replace ( "/", "." ).Replace ( "\\", "."  )
                                                         .Split('.')[ fileName.Replace ( "/", "." ).Replace ( "\\", "." ).Split ( '.' ).Length - 2 ] 
                                                            + ".zip" 
                                                       : "not set";
        /// <summary>The texts of the upload dialog.</summary>
        static class Strs
        {
            public const string ZippedReadingsKey = "ZippedReadings";
            public const string FileNameNotSet = "not set";
        }

        /// <summary>
        /// Keeps every segment but the last two, puts "_" for the folder above the file and a space
        /// for the file itself, then pads with backslashes to 40 characters. Example:
        /// "C:\a\b\c.zip" becomes "C:\a\_\ " (8 characters) followed by 32 backslashes.
        /// </summary>
        private string GetRelativeFolderName ( string folderName ) => 
            string.Join ( 
                @"\", 
                folderName.Split ( '\\' ).Select ( ( x, i ) => i < ( folderName.Split ( '\\' ).Length - 2 ) 
                                                           ? x : i == (folderName.Split ( '\\' ).Length - 1) ? " " : "_" )).PadRight ( 40, '\\' );
    }
}
