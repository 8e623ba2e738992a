namespace BrireTo.SDK.LDRepositoryStd.Interface
{
    /// <summary>
    /// A row of a table that a Repository reads and saves.
    /// </summary>
    public interface IEntity
    {
    }
}
