namespace BrireTo.SDK.VelveDor.ViewModels
{
    /// <summary>The kind of file a file view shows.</summary>
    public enum LDFileViewType
    {
        Spartan,
    }

    /// <summary>The parameters of a file view's requests: the kind of file it shows.</summary>
    public class RestRequestParameters
    {
        public RestRequestParameters(LDFileViewType viewType)
        {
            ViewType = viewType;
        }

        public LDFileViewType ViewType { get; }
    }
}
