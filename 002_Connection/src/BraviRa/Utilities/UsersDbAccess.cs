/*
 * Groups the schedule, triggers, alerts and users tables as DbTable properties that can be set
 * only from inside this class.
 */
using System.Net.Http;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Core;
namespace BrireTo.SDK.BraviRa.Utilities
{
	public class UsersDbAccess
	{
		public DbTable ScheduleTable { get; private set; }
		public DbTable TriggersTable { get; private set; }
		public DbTable AlertsTable { get; private set; }
		public DbTable UsersTable { get; private set; }

		public UsersDbAccess(IConnection conn)
		{

		}
	}
}
