using System.Collections.Generic;
using System.Dynamic;

namespace NorlaDor
{
    /// <summary>
    /// A JSON object read by JsonParser: its members are read as members of a dynamic
    /// (info.version); a nested object comes back as another DynamicJsonObject.
    /// </summary>
    public class DynamicJsonObject : DynamicObject
    {
        private readonly IDictionary<string, object> dictionary;

        public DynamicJsonObject(IDictionary<string, object> dictionary)
        {
            this.dictionary = dictionary;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            if (!dictionary.TryGetValue(binder.Name, out result))
                return false;
            if (result is IDictionary<string, object>)
                result = new DynamicJsonObject((IDictionary<string, object>)result);
            return true;
        }
    }
}
