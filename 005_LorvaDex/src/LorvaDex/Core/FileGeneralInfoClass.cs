/*
 * Gathers descriptive text for a file (model, serial number, firmware version, user, location, job
 * description and note) plus whether a frequency limit line is shown and the value of that line.
 * All properties are write-only setters over private fields, so until they are set, the strings
 * stay null, the flag stays false and the value stays 0.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public class FileGeneralInfoClass
    {
        // General file Info
        private string model;
        private string sn;
        private string fwv;
        private string user;
        private string loc;
        private string job;
        private string note;
        // Frequency specifics
        private bool showLimitLine;
        private double limitLineVal;

        public string Model
        {
            set => model = value;
        }

        public string SerialNumber
        {
            set => sn = value;
        }

        public string FirmwareVersion
        {
            set => fwv = value;
        }

        public string User
        {
            set => user = value;
        }

        public string Location
        {
            set => loc = value;
        }

        public string JobDescription
        {
            set => job = value;
        }

        public string Note
        {
            set => note = value;
        }

        public bool DisplayLimitLine
        {
            set => showLimitLine = value;
        }

        public double LimitLineValue
        {
            set => limitLineVal = value;
        }
    }
}
