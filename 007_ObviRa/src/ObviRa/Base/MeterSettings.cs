using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>
    /// The meter's settings by name, as its settings interface gives them (<c>UNITS</c>); empty until read.
    /// </summary>
    public class MeterSettings
    {
        readonly MeterCommunication _communication;
        JObject _values;

        public MeterSettings(MeterCommunication communication)
        {
            _communication = communication;
        }

        public int MeterType => Int("METERTYPE");
        public int ShowUnits => Int("SHOWUNITS");
        public int NumberUnits => Int("NUMBERUNITS");

        /// <summary>A read or width filter's settings (<c>NAME_SUPERBAND</c>, <c>NAME_ASFOUND</c>), or null when the meter has no filter of that name.</summary>
        public FilterSettings Filter(string name) =>
            _values?[name + "_SUPERBAND"] == null ? null : new FilterSettings(Int(name + "_SUPERBAND"), Int(name + "_ASFOUND") != 0);

        public void ClearExisting() => _values = null;

        /// <summary>Reads the settings from the meter.</summary>
        public async Task InitializeAsync() =>
            _values = (await _communication.RequestAsync("settings", null, RequestPriority.Normal).ConfigureAwait(false))?["UNITS"] as JObject;

        int Int(string name) => int.TryParse((string)_values?[name], out int value) ? value : 0;
    }

    /// <summary>A read or width filter of an Mx meter.</summary>
    public class FilterSettings
    {
        public FilterSettings(int superBand, bool valuesAsFoundOn)
        {
            SuperBand = superBand;
            ValuesAsFoundOn = valuesAsFoundOn;
        }

        public int SuperBand { get; }
        public bool ValuesAsFoundOn { get; }
    }
}
