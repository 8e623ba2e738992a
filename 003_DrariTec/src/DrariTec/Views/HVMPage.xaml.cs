/*
 * Page bound to an Hvm200 meter view model. When the device has InfoPageTitles, its first nine
 * entries become title/value rows in _resultSource. A RefreshLogConfigurationTabs message then
 * rewrites one row's value, swapping it with any row that already held the new value.
 */
using System;
using System.Collections.ObjectModel;

using Syncfusion.ListView.XForms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static BrireTo.SDK.LorvaDex.Core.GalneRo;
using static BrireTo.SDK.ObviRa.Utilities.ModelConstants;

using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.ViewModels;

using BrireTo.SDK.ObviRa.BleDeviceWrapper;

using BrireTo.SDK.LorvaDex.Localization;

using BrireTo.SDK.ObviRa.Utilities;
using Plugin.SimpleAudioPlayer;
using DrariTec.ViewModels;

using Plugin.BLE;
using BrireTo.SDK.LorvaDex.Utilities;
using DrariTec.HelperOverrideClasses;

namespace DrariTec.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class HVMPage : ContentPage
    {
        /// <summary>
        /// Filled in place with Clear and Add rather than replaced, so anything holding this
        /// collection sees the changes.
        /// </summary>
        readonly ObservableCollection<ResultInfoModel> _resultSource = new ObservableCollection<ResultInfoModel>();

        #region Constructor
        public HVMPage(Hvm200MeterViewModel device)
        {
            InitializeComponent();

            SetLanguages();
            BindingContext = device;

            Messengers.RefreshLogConfigurationTabs.Register(this, ProcessMessage);

            // When titles are present, indexes 0 through 8 are read, so at least nine entries are
            // required. Null values become empty strings and dots are stripped from keys, so a key
            // "A.1" becomes "A1".
            if (device.Device.InfoPageTitles != null)
            {
                string infoPageRow1 = device.Device.InfoPageTitles[0].Value ?? "",
                infoPageRow2 = device.Device.InfoPageTitles[1].Value ?? "",
                infoPageRow3 = device.Device.InfoPageTitles[2].Value ?? "",
                infoPageRow4 = device.Device.InfoPageTitles[3].Value ?? "",
                infoPageRow5 = device.Device.InfoPageTitles[4].Value ?? "",
                infoPageRow6 = device.Device.InfoPageTitles[5].Value ?? "",
                infoPageRow7 = device.Device.InfoPageTitles[6].Value ?? "",
                infoPageRow8 = device.Device.InfoPageTitles[7].Value ?? "",
                infoPageRow9 = device.Device.InfoPageTitles[8].Value ?? "";

                _resultSource.Clear();
                foreach (ResultInfoModel resultInfo in new[] {
                    new ResultInfoModel { Result = device.Device.InfoPageTitles[0].Key.Replace(".", ""), Value = infoPageRow1 },
                    new ResultInfoModel { Result = device.Device.InfoPageTitles[1].Key.Replace(".", ""), Value = infoPageRow2 },
                    new ResultInfoModel { Result = device.Device.InfoPageTitles[2].Key.Replace(".", ""), Value = infoPageRow3 },
                    new ResultInfoModel { Result = device.Device.InfoPageTitles[3].Key.Replace(".", ""), Value = infoPageRow4 },
                    new ResultInfoModel { Result = device.Device.InfoPageTitles[4].Key.Replace(".", ""), Value = infoPageRow5 },
                    new ResultInfoModel { Result = device.Device.InfoPageTitles[5].Key.Replace(".", ""), Value = infoPageRow6 },
                    new ResultInfoModel { Result = device.Device.InfoPageTitles[6].Key.Replace(".", ""), Value = infoPageRow7 },
                    new ResultInfoModel { Result = device.Device.InfoPageTitles[7].Key.Replace(".", ""), Value = infoPageRow8 },
                    new ResultInfoModel { Result = device.Device.InfoPageTitles[8].Key.Replace(".", ""), Value = infoPageRow9 }
                })
                {
                    _resultSource.Add(resultInfo);
                }
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// The new title is written to RowIndex. If another row already holds that title, it takes
        /// the old value, so values stay unique. For example, values [A,B,C] with row 0 set to C
        /// become [C,B,A]. Only the first match is swapped, and an index outside the collection
        /// throws.
        /// </summary>
        void ProcessMessage(MessagePayload notificationMessage)
        {
            ChangeTitleNames changeTitleNames = (ChangeTitleNames)notificationMessage.Details;
            string newRowValue = changeTitleNames.NewTitle;

            int rowIndex = changeTitleNames.RowIndex;
            string oldRowValue = _resultSource[rowIndex].Value;

            for (int i = 0; i < _resultSource.Count; i++)
            {
                if (_resultSource[i].Value == changeTitleNames.NewTitle)
                {
                    _resultSource[i].Value = oldRowValue;
                    break;
                }
            }
            _resultSource[rowIndex].Value = newRowValue;
        }
        #endregion
    }
}
