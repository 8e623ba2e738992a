/*
 * Describes one recorded file as a SQLite repository row. It holds device model and serial number,
 * project, one metric type and level, timing, size, path and type, and free text about user,
 * location, job and notes.
 */
using BrireTo.SDK.LDRepositoryStd.Interface;
using SQLite;

namespace BrireTo.SDK.ObviRa.Entities
{
    public partial class FileSummary : IEntity
	{
		/// <summary>
		/// Leave this at zero before insert; because of AutoIncrement, SQLite assigns the next id.
		/// </summary>
		[PrimaryKey]
        [AutoIncrement]
		public int Id { get; set; }
		public string Model { get; set; }
		public string SerialNumber { get; set; }
		public string Project { get; set; }
		public string Metric1Type { get; set; }
		public float Metric1Level { get; set; }
		/// <summary>
		/// StartTime and RunTime are unsigned 32-bit, so negative values cannot be stored in them.
		/// </summary>
		public uint StartTime { get; set; }
		public uint RunTime { get; set; }
		public long FileSize { get; set; }
		public string FilePath { get; set; }
		public string User { get; set; }
		public string Location { get; set; }
		public string JobDescription { get; set; }
        public string Notes { get; set; }
        public int NumEvents { get; set; }
        public int NumOverloads { get; set; }
        public string FwVersion { get; set; }
        public long LastModifiedTime { get; set; }
        public string FileType { get; set; }
        public string Path { get; set; }
        public string Name { get; set; }
        public bool SkipSubfolder { get; set; }
    }
}
