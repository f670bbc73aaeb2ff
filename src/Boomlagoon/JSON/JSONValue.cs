/*
 * One JSON value of any type. Str, Number, Obj and Array give the value when it is of that
 * type (a number sent as a JSON string is a String value); of another type they give null, or 0
 * for Number. ToString gives the value as JSON text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Boomlagoon.JSON
{
    public class JSONValue
    {
        private readonly JToken value;

        internal JSONValue(JToken value)
        {
            this.value = value;
        }

        public JSONValueType Type
        {
            get
            {
                switch (value.Type)
                {
                    case JTokenType.String: return JSONValueType.String;
                    case JTokenType.Integer:
                    case JTokenType.Float: return JSONValueType.Number;
                    case JTokenType.Object: return JSONValueType.Object;
                    case JTokenType.Array: return JSONValueType.Array;
                    case JTokenType.Boolean: return JSONValueType.Boolean;
                    default: return JSONValueType.Null;
                }
            }
        }

        public string Str
        {
            get { return Type == JSONValueType.String ? (string)value : null; }
        }

        public double Number
        {
            get { return Type == JSONValueType.Number ? (double)value : 0; }
        }

        public JSONObject Obj
        {
            get { return Type == JSONValueType.Object ? new JSONObject((JObject)value) : null; }
        }

        public JSONArray Array
        {
            get { return Type == JSONValueType.Array ? new JSONArray((JArray)value) : null; }
        }

        public override string ToString()
        {
            return value.ToString(Formatting.None);
        }
    }
}
