namespace DrariTec.Services
{
    /// <summary>
    /// The platform's language service (through DependencyService).
    /// </summary>
    public interface ILocalize
    {
        /// <summary>The device's current language.</summary>
        string GetCurrent();
    }
}
