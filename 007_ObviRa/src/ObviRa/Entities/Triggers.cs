/*
 * Repository entity for a named trigger. It holds three event tags, each paired with a double
 * level, plus two further tags without levels. Created and modified values are integers.
 */
using BrireTo.SDK.LDRepositoryStd.Interface;

namespace BrireTo.SDK.ObviRa.Entities
{
    public class Triggers : IEntity
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int Event1Tag { get; set; }
        public double Event1Level { get; set; }
        public int Event2Tag { get; set; }
        public double Event2Level { get; set; }
        public int Event3Tag { get; set; }
        public double Event3Level { get; set; }
        public int EventOba1Tag { get; set; }
        public int EventOba2Tag { get; set; }
        public int Created { get; set; }
        public int Modified { get; set; }
    }
}
