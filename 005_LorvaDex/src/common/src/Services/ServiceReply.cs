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
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataMember]
        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataMember]
        public JObject Json
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceReply()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceReply(ServiceResponse reason, string msg)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceReply(ServiceResponse reason, string msg, JObject json)
        {

        }
    }
}
