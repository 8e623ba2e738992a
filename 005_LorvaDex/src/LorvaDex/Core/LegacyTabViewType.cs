/*
 * Three legacy tab groupings, Collection, Project and Meter, valued 0 to 2.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum LegacyTabViewType
    {
        Collection,
        Project,
        Meter
    }
}
