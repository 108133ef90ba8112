/*
 * Turns a JSON string into an object graph using JavaScriptSerializer with a custom converter
 * registered for type object. FromJson builds a new serializer on each call, registers
 * DynamicJsonConverter and deserializes the text as object. The serializer hands each JSON object
 * to the converter as a dictionary, and the converter wraps it in a DynamicJsonObject. The
 * converter reads only and cannot serialize.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Dynamic;
using System.Collections.ObjectModel;


namespace NorlaDor
{
    public class JsonParser
    {
        /// <summary>
        /// json转dynamic对象
        /// </summary>
        /// <param name="jsonStr">json字符串</param>
        /// <returns></returns>
        public object FromJson(string jsonStr)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            serializer.RegisterConverters(new JavaScriptConverter[] { new DynamicJsonConverter() });
            object result = serializer.Deserialize(jsonStr, typeof(object));
            return result;
        }
    }

    public class DynamicJsonConverter : JavaScriptConverter
    {
        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            if (dictionary == null)
                throw new ArgumentNullException("dictionary");
            // Only a request for object is wrapped; any other target type returns null.
            if (type == typeof(object))
            {
                return new DynamicJsonObject(dictionary);
            }
            return null;
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override IEnumerable<Type> SupportedTypes
        {
            get { return new ReadOnlyCollection<Type>(new List<Type>(new Type[] { typeof(object) })); }
        }
    }

}
