/*
 * Repository entity that pairs a schedule id with a user id.
 */
using BrireTo.SDK.LDRepositoryStd.Interface;

namespace BrireTo.SDK.ObviRa.Entities
{
    public class Alerts : IEntity
	{
		public string ScheduleId { get; set; }
		public string UserId { get; set; }
    }
}
