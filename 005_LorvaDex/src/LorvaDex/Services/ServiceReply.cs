/*
 * Carries a service's answer back to its caller: a ServiceResponse code, a message, optional JSON
 * data and a numeric ID, all marked for DataContract serialization. SrvcMessage and ServiceSucess
 * are unmarked views over the same fields. SrvcMessage shares its value with Message, and
 * ServiceSucess reads true only when the response is Success.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Services
{
    /// <summary>
    ///     The service reponse to the calling part
    /// </summary>
    [DataContract(Namespace = "www.soundmeter.example/2018/07")]
    public class ServiceReply
    {
        ServiceResponse _response;
        string _message;
        JObject _jsonData;

        [DataMember]
        public ServiceResponse Response
        {
            get { return _response; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _response = value; }
        }

        [DataMember]
        public string Message
        {
            get { return _message; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _message = value; }
        }

        [DataMember]
        public JObject Json
        {
            get { return _jsonData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _jsonData = value; }
        }

        /// <summary>Number the service gives the reply (for a translation, the records translated).</summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>The reply's message.</summary>
        public string SrvcMessage
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>Whether the service succeeded.</summary>
        public bool ServiceSucess
        {
            get { return _response == ServiceResponse.Success; }
            // Setting false stores Undefined, not a failure code, so a reply set to false reads
            // back as Undefined.
            set { _response = value ? ServiceResponse.Success : ServiceResponse.Undefined; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceReply()
        {
            // A default reply reads as Undefined, and so as not successful, until an outcome is
            // set.
            _response = ServiceResponse.Undefined;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceReply(ServiceResponse reason, string msg)
        {
            _response = reason;
            _message = msg;
        }

        /// <summary>
        /// This is the only constructor that fills Json; the other two leave it null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceReply(ServiceResponse reason, string msg, JObject json)
        {
            _response = reason;
            _message = msg;
            _jsonData = json;
        }
    }
}
