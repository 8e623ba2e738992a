/*
 * Repository entity for a user record, keyed by a string id. All fields except Alert, Created and
 * Modified are strings.
 */
using BrireTo.SDK.LDRepositoryStd.Interface;

namespace BrireTo.SDK.ObviRa.Entities
{
    public class Users : IEntity
    {
        public string Id { get; set; }
        public string User { get; set; }
        public string Pass { get; set; }
        public string Info { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string Perm { get; set; }
        public int Alert { get; set; }
        public int Created { get; set; }
        public int Modified { get; set; }
    }
}
