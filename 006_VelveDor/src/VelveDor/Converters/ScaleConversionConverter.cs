namespace BrireTo.SDK.VelveDor.Converters
{
    /// <summary>The converter a file view's scales are shown through.</summary>
    public class ScaleConversionConverter
    {
    }
}
