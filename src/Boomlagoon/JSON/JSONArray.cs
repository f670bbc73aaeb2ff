/*
 * A parsed JSON array: its length, its values in order and its JSON text.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Boomlagoon.JSON
{
    public class JSONArray : IEnumerable<JSONValue>
    {
        private readonly JArray values;

        internal JSONArray(JArray values)
        {
            this.values = values;
        }

        public int Length
        {
            // Counts only the top-level elements, so a nested array counts as one.
            get { return values.Count; }
        }

        public IEnumerator<JSONValue> GetEnumerator()
        {
            foreach (JToken value in values)
            {
                // A new JSONValue wraps each token, so a JSON null element comes out as a value of
                // Type Null, not as a null reference.
                yield return new JSONValue(value);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            // Formatting.None writes compact text with no indentation or line breaks, as in
            // [1,"a",null].
            return values.ToString(Formatting.None);
        }
    }
}
