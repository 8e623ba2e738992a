using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace DrariTec.Views
{
    /// <summary>
    /// The firmware of a meter: the install progress of the app and of the meter, and the firmware files there are.
    /// </summary>
    public partial class FirmwareVersionView : ContentView
    {
        public FirmwareVersionView()
        {
            InitializeComponent();
        }

        /// <summary>The paths of the firmware files there are.</summary>
        public List<string> allFirmwareFiles = new List<string>();

        /// <summary>What the file list shows of each firmware file.</summary>
        public ObservableCollection<FileInformationModel> FirmwarefileInformation { get; set; }
    }
}
