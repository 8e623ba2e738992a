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

        /// <summary>
        /// The errors the program met on this device
        /// </summary>
        public static Errors Device { get; } = new Errors { Error = new List<Error>() };

        /// <summary>
        /// Records an error the program met
        /// </summary>
        public void RecordError(ErrorLevel level, string source, string code, string message)
        {
            lock (Error)
                Error.Add(new Error { Message = message, Description = $"{level} {source} {code}" });
        }
    }

    /// <summary>
    /// How grave a recorded error is
    /// </summary>
    public enum ErrorLevel
    {
        Warning,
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
