/*
 * A parsed JSON object: its keys and values, read by key. Parse turns JSON text into one
 * (null when the text is not a JSON object); ToString gives it back as JSON text.
 */
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Boomlagoon.JSON
{
    public class JSONObject
    {
        private readonly JObject values;

        internal JSONObject(JObject values)
        {
            this.values = values;
        }

        public static JSONObject Parse(string jsonString)
        {
            try
            {
                // Dates stay text, as JSON has no date type.
                JsonTextReader reader = new JsonTextReader(new StringReader(jsonString)) { DateParseHandling = DateParseHandling.None };
                JObject values = JToken.ReadFrom(reader) as JObject;
                return values == null ? null : new JSONObject(values);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        /// <summary>
        /// The value under key, or null when the object has no such key.
        /// </summary>
        public JSONValue this[string key]
        {
            get
            {
                JToken value;
                return values.TryGetValue(key, out value) ? new JSONValue(value) : null;
            }
        }

        public override string ToString()
        {
            return values.ToString(Formatting.None);
        }
    }
}
