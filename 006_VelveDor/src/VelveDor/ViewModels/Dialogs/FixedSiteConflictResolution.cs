namespace BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public enum FixedSiteConflictResolution { }
}
