namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>Whether a meter's view can be selected, and whether it is.</summary>
    public enum SelectableState
    {
        NotSelectable,
        Selectable,
        Selected
    }
}
