namespace BrireTo.SDK.LorvaDex.Helper
{
    public static class DoubleExtensions
    {
        /// <summary>The value as a float.</summary>
        public static float ToFloat(this double value) => (float)value;
    }
}
