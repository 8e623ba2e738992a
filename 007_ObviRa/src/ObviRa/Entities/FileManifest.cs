/*
 * Repository entity whose only column is a SQLite-assigned integer row id.
 */
using BrireTo.SDK.LDRepositoryStd.Interface;
using SQLite;

namespace BrireTo.SDK.ObviRa.Entities
{
    public class FileManifest : IEntity
	{
		[PrimaryKey]
        [AutoIncrement]
		public int Id { get; set; }
    }
}
