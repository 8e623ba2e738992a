/*
 * Declares a disposable translation service that reports progress through an event and turns a
 * file of a given type into a service reply paired with the records it produced.
 */
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Services;
using System;
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.SyleTo.Interface
{
    public interface ITranslateManager : IDisposable
    {
        event EventHandler<ProgressEventArgs> OnTranslateProgress;

        /// <summary>
        /// The result pairs the reply with the records; the flags are passed through to the
        /// translator that does the work.
        /// </summary>
        Tuple<ServiceReply, IList<ILDRecord>> TranslateBinaryData(
                                                           TranslateType type,
                                                           string fileName,
                                                           bool propsOnly,
                                                           bool autoMerge,
                                                           bool overallOnly,
                                                           bool getOptionsFromUser = false);
    }
}
