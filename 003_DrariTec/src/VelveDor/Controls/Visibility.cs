namespace BrireTo.SDK.VelveDor.Controls
{
    /// <summary>
    /// Whether a control shows.
    /// </summary>
    public enum Visibility
    {
        Visible,
        Hidden
    }
}
