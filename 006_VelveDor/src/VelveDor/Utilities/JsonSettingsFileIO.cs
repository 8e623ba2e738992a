namespace BrireTo.SDK.VelveDor.Utilities
{
    public class JsonSettingsFileIO { }
}
