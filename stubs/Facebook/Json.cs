/*
 * Stand-in for the Facebook SDK's MiniJSON (Facebook.MiniJSON): Deserialize turns JSON text into
 * Dictionary<string, object>, List<object>, string, long, double, bool or null (null also for
 * text that is not JSON), reading it with Newtonsoft.Json.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Facebook.MiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json)
        {
            try
            {
                JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None };
                return Plain(JToken.ReadFrom(reader));
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object Plain(JToken token)
        {
            JObject obj = token as JObject;
            if (obj != null)
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                foreach (JProperty property in obj.Properties())
                {
                    dict[property.Name] = Plain(property.Value);
                }
                return dict;
            }
            JArray array = token as JArray;
            if (array != null)
            {
                List<object> list = new List<object>();
                foreach (JToken item in array)
                {
                    list.Add(Plain(item));
                }
                return list;
            }
            return ((JValue)token).Value;
        }
    }
}
