using Newtonsoft.Json.Linq;

namespace DrariTec.Utilities
{
    public interface ISendEmail
    {
        void SendEmailWithAttachment(JObject info);
    }
}
