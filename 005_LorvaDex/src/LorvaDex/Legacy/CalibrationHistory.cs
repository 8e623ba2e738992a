/*
 * Represents a calibration history read from a CalHistory XML root, and is itself an observable
 * list of Calibration items. The second constructor copies a given collection into the base list.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [XmlRoot("CalHistory")]
    public class CalibrationHistory : ObservableCollection<Calibration>
    {
        /// <summary>
        /// Filled only through the Calibrations setter and kept apart from the items held by the
        /// base list.
        /// </summary>
        private ObservableCollection<Calibration> _calibrations;

        /// <summary>
        /// Collection of calibration points used by this class
        /// </summary>
        [XmlArray("Calibrations")]
        [XmlArrayItem("Calibration")]
        public ObservableCollection<Calibration> Calibrations { set { this._calibrations = value; } }

        public CalibrationHistory() : base()
        {
        }

        public CalibrationHistory(ObservableCollection<Calibration> collection) : base(collection)
        {
        }
    }
}
