/*
 * Chooses a translator object for the requested type, forwards that translator's progress events
 * to this manager's subscribers, and returns its reply together with its records. The 32-bit limit
 * flag set at construction decides whether three of the types share the DatPakBorSnp333 translator
 * or each use their own converter. The tab name given at construction is passed to every
 * translator built here except one. When the type matches no case, the call returns a preset
 * cancelled reply and an empty collection.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Services;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.TelvoTec;
using BrireTo.SDK.TelvoTec.Base;
using BrireTo.SDK.TelvoTec.Interface;
using BrireTo.SDK.TelvoTec.Services;
using BrireTo.SDK.SyleTo.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BrireTo.SDK.SyleTo
{
    public class TranslateManager : ITranslateManager
    {
        #region constructors

        /// <summary>
        /// The limitMeasHist argument becomes the 32-bit limit flag and defaults to true; with no
        /// tab name, _tabName stays null and null is what the translators receive.
        /// </summary>
        public TranslateManager(bool limitMeasHist = true)
        {
            _limitFor32Bit = limitMeasHist;
        }

        /// <summary>
        /// Same as the other constructor, but also stores the tab name that each translator built
        /// later is given.
        /// </summary>
        public TranslateManager(string tabName, bool limitMeasHist = true)
        {
            _limitFor32Bit = limitMeasHist;
            _tabName = tabName;
        }

        #endregion

        /// <summary>The manager the program shares.</summary>
        public static TranslateManager Instance { get; } = new TranslateManager();

        /// <summary>Messages shown while a file is written to a meter's SD2 flash: {0} the meter type, {1} the file size.</summary>
        public static IReadOnlyDictionary<string, string> SpecialTranslation { get; } = new Dictionary<string, string>
        {
            ["19e41a90"] = "Writing the calibration file to the {0} SD2 flash ({1})...",
            ["bedd21fd"] = "Writing the file to the {0} SD2 flash ({1})...",
        };

        public event EventHandler<ProgressEventArgs> OnTranslateProgress;
        /// <summary>
        /// This is the handler attached to each translator, so subscribers receive the translator
        /// as sender, not this manager.
        /// </summary>
        protected virtual void RaiseTranslateProgressEvent(object sender, ProgressEventArgs e)
        {
            // Make a temporary copy of the event to avoid possibility of
            // a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            EventHandler<ProgressEventArgs> raiseEvent = OnTranslateProgress;

            // Event will be null if there are no subscribers
            raiseEvent?.Invoke(sender, e);
        }


        /// <summary>
        /// method to manage calls to translate binary data.
        /// </summary>

        public Tuple<ServiceReply, IList<ILDRecord>> TranslateBinaryData(
                                                          TranslateType type,
                                                          string fileName,
                                                          bool propsOnly,
                                                          bool autoMerge,
                                                          bool overallOnly,
                                                          bool getOptionsFromUser = false)
        {
            TranslatorBase translator;
            // Default reply with failure and a cancelled message, returned unchanged when no
            // translator is chosen.
            var sr = new ServiceReply()
            {
                ID = -999,
                SrvcMessage = "Translation Cancelled",
                ServiceSucess = false
            };
            // Starts as an empty collection so the caller gets a non-null list even when no
            // translation runs.
            IList<ILDRecord> records = new ObservableCollection<ILDRecord>();
            switch (type)
            {
                case TranslateType.Hvm100:
                    translator = new Hvm100Translator(_tabName);
                    break;
                case TranslateType.Hvm200:
                    translator = new Hvm200Translator(_tabName);
                    break;

                case TranslateType._ACE____:
                    translator = new ACEPlusStdaloneCnvrtr(_tabName);
                    break;
                case TranslateType._BOR____:
                    // With the limit flag true (the default), _BOR____, _DP_____ and _SNP____ all
                    // go to DatPakBorSnp333; with false, each gets its own converter.
                    if (_limitFor32Bit)
                        translator = new DatPakBorSnp333(_tabName);
                    else
                        translator = new BosHstCnvrtr(_tabName);
                    break;
                case TranslateType._DP_____:
                    // Unlike every other branch, the non-limited converter here is built without
                    // the tab name.
                    if (_limitFor32Bit)
                        translator = new DatPakBorSnp333(_tabName);
                    else
                        translator = new DpdumpCnvrtr();
                    break;
                case TranslateType._DAQ____:
                    translator = new DAQPakLaptopSDK(_tabName);
                    break;
                case TranslateType._RSA____:
                    translator = new RsiCnvrtr(_tabName);
                    break;
                case TranslateType._SNP____:
                    if (_limitFor32Bit)
                        translator = new DatPakBorSnp333(_tabName);
                    else
                        translator = new SnpcCnvrtr(_tabName);
                    break;
                case TranslateType._TA_____:
                    translator = new TACnvrtr(_tabName);
                    break;
                case TranslateType._TST____:
                    translator = new TestExecSnp161(_tabName);
                    break;
                case TranslateType._UNCRTNTY_:
                    translator = new FerUcSnp264(_tabName);
                    break;
                case TranslateType._XA_____:
                    translator = new XCACnvrtr(_tabName);
                    break;
                // Any other type leaves translator null, which skips the translation step below.
                default:
                    translator = null;
                    break;
            }

            if (translator != null)
            {
                // Subscribed before the call so progress raised during the translation reaches
                // this manager's subscribers.
                translator.TranslateProgress += RaiseTranslateProgressEvent;

                // The translator's reply replaces the cancelled default, whether it reports
                // success or failure.
                sr = translator.TranslateBinaryData(fileName,
                                                propsOnly,
                                                autoMerge,
                                                overallOnly,
                                                getOptionsFromUser);
                // Records are read from the translator only after the call returns, so they hold
                // what that translation left there.
                records = translator.Records;

            }

        

            // Pairs the reply with the records; for an unknown type this is the cancelled reply
            // and the empty collection.
            return new Tuple<ServiceReply, IList<ILDRecord>>(sr, records);
        }

        public static object saxLock = new object();

        #region IDisposabel implmentation

        /// <summary>
        /// Only sets the disposed flag, so a second call does nothing; the disposing argument is
        /// not consulted.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Calls the virtual overload with true, so a derived class can extend cleanup by
        /// overriding it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Null when the parameterless constructor was used; handed to translator constructors as
        /// given.
        /// </summary>
        private string _tabName;
        /// <summary>
        /// Fixed at construction; read only when choosing a translator for the three limited types.
        /// </summary>
        private bool _limitFor32Bit;
        private bool _isDisposed;

        #endregion
    }
}
