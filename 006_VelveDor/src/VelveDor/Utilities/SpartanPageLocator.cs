/*
 * Holds page keys as string constants, each value equal to its field name, so code refers to pages
 * through these names instead of repeating literals; the class has no other state or behavior.
 */
namespace BrireTo.SDK.VelveDor.Utilities
{
    public class SpartanPageLocator
    {
        #region "Pages"

        public const string DosimeterPage = "DosimeterPage";
        public const string AddMeterPage = "AddMeterPage";
        public const string DosimeterFilePage = "DosimeterFilePage";
        public const string HVMPage = "HVMPage";
        public const string Model831APage = "Model831APage";
        public const string SoundAdvisorPage = "SoundAdvisorPage";
        public const string SettingsPage = "SettingsPage";
        #endregion

        public SpartanPageLocator()
        {

        }
    }
}
