/*
 * Repository entity for a schedule, keyed by a string id. Its times, type, day, value and created
 * and modified fields are integers.
 */
using BrireTo.SDK.LDRepositoryStd.Interface;

namespace BrireTo.SDK.ObviRa.Entities
{
    public class Schedules : IEntity
    {
        public string Id { get; set; }
        public int Type { get; set; }
        public int StartTime { get; set; }
        public int StopTime { get; set; }
        public int DoWDate { get; set; }
        public int Value { get; set; }
        public int Created { get; set; }
        public int Modified { get; set; }
    }
}
