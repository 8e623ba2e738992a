namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// The shape of a reply built by <see cref="JsonResponse"/>.
    /// </summary>
    public enum ResponseType
    {
        STANDARD = 0,
    }
}
