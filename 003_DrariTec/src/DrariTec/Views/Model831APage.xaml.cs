/*
 * Page bound to an M831A meter view model. When InfoPageTitles exist, six title/value rows are
 * built from them and bound directly to deviceInfoValues. A RefreshLogConfigurationTabs message
 * swaps values between rows, then reassigns the list's ItemsSource.
 */
using System;
using System.Collections.ObjectModel;

using Syncfusion.ListView.XForms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DrariTec.HelperOverrideClasses;

using static BrireTo.SDK.LorvaDex.Core.GalneRo;
using static BrireTo.SDK.ObviRa.Utilities.ModelConstants;

using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.ViewModels;

using BrireTo.SDK.ObviRa.BleDeviceWrapper;

using BrireTo.SDK.LorvaDex.Localization;

using Plugin.BLE;
using BrireTo.SDK.LorvaDex.Utilities;

namespace DrariTec.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Model831APage : ContentPage
    {
        #region Constructor
        public Model831APage(M831AMeterViewModel device)
        {
            InitializeComponent();

            BindingContext = device;

            Messengers.RefreshLogConfigurationTabs.Register(this, ProcessMessage);

            SetLanguages();

            // At least six title entries are needed when present. Null values become empty strings
            // and dots are removed from keys.
            if (device.Device.InfoPageTitles != null)
            {
                string infoPageRow1 = device.Device.InfoPageTitles[0].Value ?? "";
                string infoPageRow2 = device.Device.InfoPageTitles[1].Value ?? "";
                string infoPageRow3 = device.Device.InfoPageTitles[2].Value ?? "";
                string infoPageRow4 = device.Device.InfoPageTitles[3].Value ?? "";
                string infoPageRow5 = device.Device.InfoPageTitles[4].Value ?? "";
                string infoPageRow6 = device.Device.InfoPageTitles[5].Value ?? "";

                ObservableCollection<ResultInfoModel> inbfoResees = new ObservableCollection<ResultInfoModel>(new[] {
                   new ResultInfoModel { Result = device.Device.InfoPageTitles[0].Key.Replace(".", ""), Value = infoPageRow1 },
                   new ResultInfoModel { Result = device.Device.InfoPageTitles[1].Key.Replace(".", ""), Value = infoPageRow2 },
                   new ResultInfoModel { Result = device.Device.InfoPageTitles[2].Key.Replace(".", ""), Value = infoPageRow3 },
                   new ResultInfoModel { Result = device.Device.InfoPageTitles[3].Key.Replace(".", ""), Value = infoPageRow4 },
                   new ResultInfoModel { Result = device.Device.InfoPageTitles[4].Key.Replace(".", ""), Value = infoPageRow5 },
                   new ResultInfoModel { Result = device.Device.InfoPageTitles[5].Key.Replace(".", ""), Value = infoPageRow6 }
               });

                deviceInfoValues.ItemsSource = inbfoResees;
            }
        }
        #endregion
        #region Private Methods
        void ProcessMessage(MessagePayload notificationMessage)
        {
            ChangeTitleNames changeTitleNames = (ChangeTitleNames)notificationMessage.Details;

            string newRowValue = changeTitleNames.NewTitle;
            int rowIndex = changeTitleNames.RowIndex;

            // The copy is a new collection holding the same ResultInfoModel objects, so the value
            // edits below change the shared items. Assigning the new collection makes the list
            // rebind.
            ObservableCollection<ResultInfoModel> resultsSource = new ObservableCollection<ResultInfoModel>((ObservableCollection<ResultInfoModel>)deviceInfoValues.ItemsSource);

            string oldRowValue = resultsSource[rowIndex].Value;

            // If another row already has the new title, it receives the edited row's old value.
            // For example, values [X,Y,Z] with row 2 set to X become [Z,Y,X]. Only the first
            // matching row is swapped.
            for (int i = 0; i < resultsSource.Count; i++)
            {
                if (resultsSource[i].Value == changeTitleNames.NewTitle)
                {
                    resultsSource[i].Value = oldRowValue;
                    break;
                }
            }
            resultsSource[rowIndex].Value = newRowValue;
            deviceInfoValues.ItemsSource = resultsSource;
        }
        #endregion
    }
}
