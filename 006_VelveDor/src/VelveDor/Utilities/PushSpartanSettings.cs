/*
 * Pushes a stored setup to a list of meters one after another, reporting each step through the
 * SendMessage event. The settings come from JsonObject or, when that is null, from the settings
 * file. For each meter, the MeterSettings entry with a matching Token is sent with the PUTSETUP
 * command. Pushing on the settings file IO and downloading on each meter are switched off
 * meanwhile and restored in finally blocks. Setting CancelPush stops the loop after the current
 * meter.
 */
using System;
using System.Threading.Tasks;
using BrireTo.SDK.VelveDor.ViewModels;
using BrireTo.SDK.VelveDor.ViewModels.FileManagement;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>
    /// Event data raised through SendMessage; PushSettings sets only Message.
    /// </summary>
    public class SettingsPushArgs : EventArgs
    {
        string _message;
        public string Message
        {
            get { return _message; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _message = value; }
        }

        /// <summary>0 while a push runs, 1 when it succeeded, 2 when it failed.</summary>
        public int Progress { get; set; }

        /// <summary>The group of settings pushed.</summary>
        public string Grouping { get; set; }
    }


    public class PushSpartanSettings
    {
        public delegate void UpdateHandler(PushSpartanSettings push, SettingsPushArgs e);
        public event UpdateHandler SendMessage; // To send the message from the entity class to the SendMessage method of the presentation class

        /// <summary>
        /// Read only after a meter's setup has been sent, so cancelling never interrupts a send
        /// that is under way.
        /// </summary>
        bool _cancelPush;

        // "Cancel Push" property
        public bool CancelPush
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _cancelPush = value; }
        }

        public PushSpartanSettings() { }

        /// <summary>The settings to push, read from the settings file (when null, PushSettings reads the file).</summary>
        public JObject JsonObject { get; set; }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task PushSettings(JsonSettingsFileIO settingsFileInteractions, string filePathName, IList<M730MeterViewModel> list)
        {
            // Yields first so the caller gets the task back before any work runs or any event is
            // raised.
            await Task.Yield();
            // The earlier value is saved and restored rather than forced back on, so a false held
            // before the call survives it.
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

                // A preset JsonObject takes priority; otherwise the file is read once for the
                // whole list.
                var settings = JsonObject ?? await JsonSettingsFileIO.GetSpartanSettings(filePathName);

                foreach (var meterVM in list)
                {
                    await Task.Yield();
                    // Downloads are held off on each meter while its setup is sent, then set back
                    // to their earlier value.
                    var outerDownloadEnabled = meterVM.DevPanelVM.DownloadManager.IsDownloadEnabled;
                    meterVM.DevPanelVM.DownloadManager.IsDownloadEnabled = false;
                    try
                    {
                        // alert
                        e = new SettingsPushArgs
                        {
                            Message = string.Concat(meterVM.HeaderText, " --> ", "Pushing downloaded Setup File.")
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
                        // Takes the first MeterSettings element whose Token matches; later matches
                        // are ignored.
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
                            Message = string.Concat(meterVM.HeaderText, " --> ", sMessage)
                        };
                        SendMessage(this, e);

                        // ConfigureAwait(false) lets the rest of the loop continue off the
                        // caller's synchronization context.
                        await meterVM.MeterModel.SendCommandAsync("PUTSETUP", mSettings.ToString()).ConfigureAwait(false);

                        // The check follows the send, so the current meter has already received
                        // its setup; break skips the remaining meters, and both finally blocks
                        // still restore the flags.
                        if (_cancelPush)
                        {
                            // alert
                            e = new SettingsPushArgs
                            {
                                Message = string.Concat(meterVM.HeaderText, " --> ", "Push has been aborted.")
                            };
                            SendMessage(this, e);
                            break;
                        }

                        await Task.Yield();
                    }
                    finally
                    {
                        meterVM.DevPanelVM.DownloadManager.IsDownloadEnabled = outerDownloadEnabled;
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
