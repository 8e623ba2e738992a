using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Holds the JSON text of a reply stream, read from its start.
    /// </summary>
    public class JsonTextParser
    {
        readonly string _text;

        public JsonTextParser(Stream stream)
        {
            if (stream.CanSeek)
                stream.Position = 0;
            _text = new StreamReader(stream).ReadToEnd();
        }

        public string Text => _text;
    }

    /// <summary>
    /// A JSON object loaded from a reply.
    /// </summary>
    public class JsonDataObject
    {
        readonly JObject _obj;

        JsonDataObject(JObject obj)
        {
            _obj = obj;
        }

        public static JsonDataObject Load(JsonTextParser parser) => new JsonDataObject(JObject.Parse(parser.Text));

        public JToken GetValue(string name) => _obj.GetValue(name);

        public override string ToString() => _obj.ToString(Formatting.None);
    }
}
