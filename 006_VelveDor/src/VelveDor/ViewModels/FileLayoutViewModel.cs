/*
 * Holds a file view layout in an MVVM Light observable view model. The layout comes from the
 * constructor and can be swapped later, and the chart, spreadsheet, report, panel-height and
 * saved-chart-value entry points return nothing.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Humanizer;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.LorvaDex.Logging;
using BrireTo.SDK.VelveDor.Interface;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public class FileLayoutViewModel : ObservableObject
    {
        public double NavPanelHeight
        {
            set
            {
            }
        }

        IFileViewLayout _fileViewLayout = null;
        /// <summary>
        /// Write-only: assigning replaces the reference the constructor stored, and nothing here
        /// reads it back through this property.
        /// </summary>
        public IFileViewLayout FileViewLayout { set => _fileViewLayout = value; }

        public FileLayoutViewModel(IFileViewLayout fileViewLayout)
        {
            _fileViewLayout = fileViewLayout;
        }

        public void ShowChart() { }

        public void ShowSpreadsheet() { }

        public void ShowReport() { }

        public void SetNavPanelHeight(double height) { }

        public void SetSavedChartValues(JObject newValues) { }
    }
}
