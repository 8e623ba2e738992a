/*
 * Reports an error by email: SendEmailWithAttachment takes a JSON object describing the error and
 * builds a body from its version, system, device, location and notes. It sends the message through
 * the platform email messenger, but only when one exists and can send. When asked to remove the
 * report, it first writes a copy of the report file to the temp folder with its Attachment field
 * blanked. The exception text goes to a second temp file, and both files are deleted once sending
 * succeeds. Outside the C# build, the attachment, exception and report text are appended to the
 * body, and a dialog then tells the user whether sending succeeded.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Messaging;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using LDStrings;
using Xamarin.Forms;

namespace DrariTec.Utilities
{
    using System = global::System;

    /// <summary>
    /// Email sender for mobile version of exception manager.
    /// </summary>
    public class SendEmail : ISendEmail
    {
        #region Public Methods

        /// <summary>
        /// Sends an email with the attachment
        /// </summary>
        /// <param name="info">JSON object information about the send</param>
        public async void SendEmailWithAttachment(JObject info)
        {
            var emailTask = CrossMessaging.Current.EmailMessenger;
            // A null messenger, or one that cannot send, ends the method with no message and no
            // dialog.
            if (emailTask != null)
            {
                if (emailTask.CanSendEmail)
                {
                    var version = (string)info["Version"];
                    var operatingSystem = (string)info["OperatingSystem"];
                    var deviceName = (string)info["DeviceName"];
                    var manufacturer = (string)info["Manufacturer"];
                    Plugin.Geolocator.Abstractions.Position position = null;
                    // Location is best effort: any failure leaves position null, and the body's
                    // Location line stays empty.
                    try
                    {
                        position = await CrossGeolocator.Current.GetPositionAsync();
                    }
                    catch (Exception)
                    {//No location information
                    }
                    var bodyText = (string)info["BodyText"];
                    var exception = (string)info["Exception"];
                    var filterText = (string)info["FilterText"];
                    var remove = (bool)info["Remove"];

                    var body = "Version: " + version + Environment.NewLine +
                        "Operating System: " + operatingSystem + Environment.NewLine +
                        "Device: " + deviceName + " (" + manufacturer + ")" + Environment.NewLine +
                        "Location: " + (position == null ? "" : position.Latitude + ", " + position.Longitude) + Environment.NewLine +
                        "Notes: " + (bodyText == null ? "" : bodyText);

                    var subj = Techniques.IsCSharp ? "BrireTo C# Exception" : "BrireTo Xamarin Exception";
                    string path = (string)info["FilePath"];
                    // Example: a FilePath whose name from LDData.GetFriendlyName is "Meter Log"
                    // gives "MeterLog.json", and no FilePath gives "info.json". A FilterText of
                    // seven or more characters is prefixed with a dash, so "ABC1234" yields
                    // "ABC1234-MeterLog.json".
                    var filename = path == null ? "info.json" : LDData.GetFriendlyName(path).Replace(" ", "") + ".json";
                    if (filterText != null && filterText.Length >= 7) filename = filterText + "-" + filename;
                    var success = false;
                    try
                    {
                        if (remove)
                        {
                            // path is pointed at the temp copy before the write. If reading or
                            // parsing the report throws first, path keeps naming the original
                            // file. A null path makes the read throw, so path stays null.
                            try
                            {
                                var data = File.ReadAllText(path);
                                var op = JObject.Parse(data);
                                var attach = op["Attachment"];
                                // Only an existing Attachment field is blanked; a report without
                                // one is copied unchanged apart from reformatting.
                                if (attach != null) op["Attachment"] = "";
                                data = op.ToString(Formatting.None).Formatjson();
                                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                                // UTF8Encoding(false) keeps a byte order mark out of the copy.
                                System.IO.TextWriter tw = new System.IO.StreamWriter(ms, new System.Text.UTF8Encoding(false));
                                path = Path.Combine(Path.GetTempPath(), filename);
                                tw.Write(data);
                                tw.Flush();
                                File.WriteAllBytes(path, ms.ToArray());
                                tw.Dispose();
                                ms.Dispose();
                            }
                            catch (Exception ex)
                            {//No exception information
                            }
                        }
                        // These localized defaults stay when the exception JSON cannot be parsed
                        // or lacks an Exception key. The attachment text is read only when that
                        // key is present.
                        var exTxt = Strings.Exception;
                        var attTxt = Strings.Attachment;
                        try
                        {
                            var data = (JObject)JToken.Parse(exception);
                            if (data.ContainsKey("Exception"))
                            {
                                // A missing Message, Source or StackTrace throws before exTxt is
                                // assigned, so the failure is recorded as warning E2 and exTxt
                                // keeps its default.
                                exTxt = data["Exception"]["Message"].ToString() + Environment.NewLine +
                                        data["Exception"]["Source"].ToString() + Environment.NewLine +
                                        data["Exception"]["StackTrace"].ToString().Replace("\t", "") + Environment.NewLine;
                                if (data.ContainsKey("Attachment"))
                                {
                                    attTxt = data["Attachment"].ToString();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (Errors.Device != null)
                            {
                                Errors.Device.RecordError(ErrorLevel.Warning, "SendEmail", "E2", "Unable to parse attachment: " + ex.Message);
                            }
                        }
                        // With path null the exception file is exception.txt; otherwise it is, for
                        // example, "MeterLog.json_exc.txt". Either way it goes in the temp folder.
                        var exFile = path == null ? "exception.txt" : filename + "_exc.txt";
                        var otherAttach = Path.GetTempPath() + exFile;
                        exTxt = Encoding.Default.GetString(Encoding.Default.GetBytes(exTxt));
                        File.WriteAllText(otherAttach, exTxt);

                        var text = string.Empty;
                        // When a copy was made, this reads the copy with its attachment blanked
                        // rather than the original report.
                        if (path != null)
                        {
                            StreamReader sr = new StreamReader(path, Encoding.Default);
                            text = sr.ReadToEnd();
                            sr.Dispose();
                        }

                        if (Techniques.IsCSharp == false)
                        {//Laqt bug with Xamarine attachment, add to body
                            body += Environment.NewLine + attTxt + Environment.NewLine + exTxt + path + Environment.NewLine + text;
                        }

                        body = Encoding.Default.GetString(Encoding.Default.GetBytes(body));

                        var emailMessage = new EmailMessageBuilder()
                          .To("exceptions@reports.example")
                          .To("webhooks@reports.example")
                          .Subject(subj)
                          .Body(body)
                          .Build();
                        //if not C#
                        if (Techniques.IsCSharp == false)
                        {
                            try
                            {
                                emailTask.SendEmail(emailMessage);
                                // success becomes true only when SendEmail returns without
                                // throwing. A throw is recorded as warning E3 and leaves success
                                // false, which skips all file clean-up below.
                                success = true;
                            }
                            catch (Exception ex)
                            {
                                if (Errors.Device != null)
                                {
                                    Errors.Device.RecordError(ErrorLevel.Warning, "SendEmail", "E3", "Error sending email standard:" + ex.Message);
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                success = true;
                            }
                            catch (Exception ex)
                            {
                                if (Errors.Device != null)
                                {
                                    Errors.Device.RecordError(ErrorLevel.Warning, "SendEmail", "E4", "Error sending email standard:" + ex.Message);
                                }
                            }
                        }

                        if (success)
                        {
                            // This deletes whatever path names now: the temp copy, or the original
                            // report when the copy step failed before path was reassigned.
                            if (remove)
                            {
                                try
                                {
                                    if (File.Exists(path))
                                        File.Delete(path);
                                }
                                catch (Exception ex)
                                {
                                    if (Errors.Device != null)
                                    {
                                        Errors.Device.RecordError(ErrorLevel.Warning, "SendEmail", "E6", "Unable to remove file. Error :" + ex.Message);
                                    }
                                }
                            }
                            try
                            {
                                // Deleted only after a successful send, so a failed send leaves
                                // the exception file in the temp folder.
                                if (File.Exists(otherAttach))
                                    File.Delete(otherAttach);
                            }
                            catch (Exception ex)
                            {
                                if (Errors.Device != null)
                                {
                                    Errors.Device.RecordError(ErrorLevel.Warning, "SendEmail", "E7", "Unable to remove other file. Error :" + ex.Message);
                                }
                            }
                        }
                        var successString = success ? "SUCCESS" : "FAILURE";
                        // The dialog's task is discarded rather than awaited, so the method
                        // returns without waiting for the user to dismiss it.
                        _ = DialogService.ShowMessage(new MessageDialogViewModel(null, "Sending Email: " + successString), false, null,
                            (LDMessageBoxResult.ok, Strings.OK));
                    }
                    catch (Exception ex2)
                    {
                        // Any other failure while writing files or sending lands here as warning
                        // E8. A failure before the dialog call means no dialog is shown.
                        if (Errors.Device != null)
                        {
                            Errors.Device.RecordError(ErrorLevel.Warning, "SendEmail", "E8", "General Error :" + ex2.Message);
                        }
                    }
                }
            }
        }

        #endregion Public Methods
    }
}
