using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// The meters' error table (<see cref="CommonOps.info_json"/>)
    /// </summary>
    [DataContract]
    public class Errors
    {
        [DataMember]
        public List<Error> Error { get; set; }
    }

    [DataContract]
    public class Error
    {
        [DataMember]
        public int? RespCode { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Action { get; set; }
    }
}
