// Stand-in for PluSoft.Utils (JSON.Encode/Decode helper), handing on to Newtonsoft.Json: objects
// decode to Hashtable, arrays to ArrayList, values to their .NET value.
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PluSoft.Utils
{
    public static class JSON
    {
        public static string Encode(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        public static object Decode(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;
            return ToObject(JToken.Parse(json));
        }

        private static object ToObject(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    Hashtable table = new Hashtable();
                    foreach (JProperty p in ((JObject)token).Properties())
                        table[p.Name] = ToObject(p.Value);
                    return table;
                case JTokenType.Array:
                    ArrayList list = new ArrayList();
                    foreach (JToken t in (JArray)token)
                        list.Add(ToObject(t));
                    return list;
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
