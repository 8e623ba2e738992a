using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using BrireTo.SDK.LDDialogServiceStd.Core;

namespace BrireTo.SDK.LDDialogServiceStd.ViewModels
{
    /// <summary>A file (or folder) choice, made by the host program through DialogService.OpenFileInteraction.</summary>
    public class OpenFileDialogViewModel
    {
        public string Title { get; set; }
        /// <summary>The filter, as "Description|*.ext;*.ext2|...".</summary>
        public string FileFilter { get; set; }
        public List<DialogFilter> Filters { get; } = new List<DialogFilter>();
        public string InitialDirectory { get; set; }
        public bool Multiselect { get; set; }
        public bool IsFolderPicker { get; set; }

        /// <summary>The folder of the chosen file (set by the host).</summary>
        public string SelectedPathFilename { get; set; }
        /// <summary>The chosen file's name (set by the host).</summary>
        public string SelectedFilename { get; set; }

        /// <summary>Asks the host for the choice: true when a file was chosen, null when no host shows the dialog.</summary>
        public async Task<bool?> ShowDialogAsync()
        {
            try
            {
                return await DialogService.OpenFileInteraction.Handle(this);
            }
            catch (UnhandledInteractionException<OpenFileDialogViewModel, bool?>)
            {
                return null;
            }
        }
    }

    public class DialogFilter
    {
        public string Extension { get; set; }
        public string Description { get; set; }
    }
}
