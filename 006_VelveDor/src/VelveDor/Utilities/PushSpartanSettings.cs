using System;
using System.Threading.Tasks;
using BrireTo.SDK.VelveDor.ViewModels;
using BrireTo.SDK.VelveDor.ViewModels.FileManagement;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.VelveDor.Utilities
{
    public class SettingsPushArgs : EventArgs
    {
        string _message;
        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _message = value; }
        }
    }


    public class PushSpartanSettings
    {
        public delegate void UpdateHandler(PushSpartanSettings push, SettingsPushArgs e);
        public event UpdateHandler SendMessage; // To send the message from the entity class to the SendMessage method of the presentation class

        bool _cancelPush;

        // "Cancel Push" property
        public bool CancelPush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _cancelPush = value; }
        }

        public PushSpartanSettings() { }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task PushSettings(JsonSettingsFileIO settingsFileInteractions, string filePathName, IList<M730MeterViewModel> list)
        {
            await Task.Yield();
            var outerEnabled = settingsFileInteractions.IsPushEnabled;
            settingsFileInteractions.IsPushEnabled = false;
            try
            {
                await Task.Yield();
                SettingsPushArgs e;
                e = new SettingsPushArgs
                {
                    Message = "Starting Settings Push"
                };
                SendMessage(this, e);

                var settings = await JsonSettingsFileIO.GetSpartanSettings(filePathName);

                foreach (var meterVM in list)
                {
                    await Task.Yield();
                    var outerDownloadEnabled = meterVM.DownloadManager.IsDownloadEnabled;
                    meterVM.DownloadManager.IsDownloadEnabled = false;
                    try
                    {
                        // alert
                        e = new SettingsPushArgs
                        {
                            Message = string.Concat(meterVM.ConnectionManager.Prefix, " --> ", "Pushing downloaded Setup File.")
                        };
                        SendMessage(this, e);

                        string meterToken = string.Empty;
                        string sMessage = string.Empty;

                        if (meterVM is M730MeterViewModel)
                        {
                            meterToken = "1f30a999-3015-420d-8fba-6c28ff4d6ef7";
                            sMessage = "Pushing data for M730.";
                        }

                        JObject mSettings = null;
                        var fileContents = settings["MeterSettings"];

                        foreach (JObject mdp in fileContents)
                        {
                            if (mdp["Token"].ToString() == meterToken)
                            {
                                mSettings = mdp;
                                break;
                            }
                        }


                        // alert
                        e = new SettingsPushArgs
                        {
                            Message = string.Concat(meterVM.ConnectionManager.Prefix, " --> ", sMessage)
                        };
                        SendMessage(this, e);

                        await meterVM.ConnectionManager.SendCommandAsync("PUTSETUP", mSettings.ToString()).ConfigureAwait(false);

                        if (_cancelPush)
                        {
                            // alert
                            e = new SettingsPushArgs
                            {
                                Message = string.Concat(meterVM.ConnectionManager.Prefix, " --> ", "Push has been aborted.")
                            };
                            SendMessage(this, e);
                            break;
                        }

                        await Task.Yield();
                    }
                    finally
                    {
                        meterVM.DownloadManager.IsDownloadEnabled = outerDownloadEnabled;
                    }
                }
            }
            finally
            {
                settingsFileInteractions.IsPushEnabled = outerEnabled;
            }
        }
    }

}
