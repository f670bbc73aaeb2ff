/*
 * Stand-in for the JsonFx reader of the A* Pathfinding package (Pathfinding.Serialization.JsonFx):
 * Deserialize<T> fills the game's records (their public fields and properties, and arrays of
 * them) from JSON text, handing the work to Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace Pathfinding.Serialization.JsonFx
{
    public class JsonReader
    {
        // Date-like texts stay as sent, for the records hold them as strings.
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        public static T Deserialize<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value, settings);
        }
    }
}
