using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Services;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.TelvoTec.Interface;

namespace BrireTo.SDK.TelvoTec.Base
{
    /// <summary>
    /// Translates a meter data file into records. A file that cannot be read gives an unsuccessful reply.
    /// </summary>
    public abstract class TranslatorBase
    {
        protected TranslatorBase()
        {
        }

        protected TranslatorBase(string tabName)
        {
            TabName = tabName;
        }

        public string TabName { get; }

        public IList<ILDRecord> Records { get; } = new ObservableCollection<ILDRecord>();

        public IDataFileInfo FileInfo { get; protected set; }

        public event EventHandler<ProgressEventArgs> TranslateProgress;

        protected void OnTranslateProgress(int percent, string message = null)
        {
            TranslateProgress?.Invoke(this, new ProgressEventArgs(message, percent));
        }

        public virtual ServiceReply TranslateBinaryData(string fileName, bool propsOnly, bool autoMerge, bool overallOnly, bool getOptionsFromUser)
        {
            Records.Clear();
            try
            {
                using (var file = File.OpenRead(fileName))
                    ReadRecords(file, propsOnly, autoMerge, overallOnly);
                return new ServiceReply { ID = Records.Count, SrvcMessage = $"Translated {Records.Count} record(s) of {Path.GetFileName(fileName)}", ServiceSucess = true };
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is UnauthorizedAccessException)
            {
                Records.Clear();
                return new ServiceReply { ID = -1, SrvcMessage = ex.Message, ServiceSucess = false };
            }
        }

        /// <summary>Reads the records of an open data file into Records; a file of another format throws FormatException.</summary>
        protected abstract void ReadRecords(Stream file, bool propsOnly, bool autoMerge, bool overallOnly);
    }
}
