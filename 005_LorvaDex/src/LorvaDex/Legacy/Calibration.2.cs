using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public partial class Calibration
    {
        private void OnPropertyChanged([CallerMemberName] string propertyName = null) => RaisePropertyChanged(propertyName);

        // The same calibration: same kind, preamp, meter, date, scale and level.
        public bool Equals(Calibration other)
        {
            return other != null
                && _calibrationType == other._calibrationType
                && _preampName == other._preampName
                && _meterModel == other._meterModel
                && _serialNumber == other._serialNumber
                && _calibrationDate == other._calibrationDate
                && _calibrationScale == other._calibrationScale
                && _calibrationLevel == other._calibrationLevel;
        }
    }
}
