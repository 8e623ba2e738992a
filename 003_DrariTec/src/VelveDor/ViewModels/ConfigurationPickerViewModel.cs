namespace BrireTo.SDK.VelveDor.ViewModels
{
    /// <summary>
    /// The view model of a dosimeter's configuration picker: it sends the pages ViewMessages.ConfigurationPicker when the
    /// picker is to show.
    /// </summary>
    public class ConfigurationPickerViewModel
    {
    }
}
