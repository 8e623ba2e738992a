namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>What a known device is to the app: a meter, or a device that only hands over files (the file manager).</summary>
    public enum LDDeviceClass
    {
        Meter,
        FileManager
    }
}
