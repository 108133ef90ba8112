/*
 * Converts objects to and from flat text by reflection. GetEntityToString walks the public
 * properties of an instance and writes them as name=value pairs joined by "&".
 * GetEntityStringToEntity parses "name:value" pairs separated by "," into a new T, and relies on
 * GetObject to turn each text value into the property's type. The methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
 
namespace POS
{
    public class PackReflectionEntity<T>
    {
        /// <summary>
        /// 将类转换成字符串
        /// </summary>
        /// <param name="t">需要转换的类</param>
        /// <returns>属性名=属性值&属性名=属性值</returns>
        public static string GetEntityToString(T t)
        {
            StringBuilder relust = new StringBuilder();
            //反射
            Type type = t.GetType();
            System.Reflection.PropertyInfo[] propertys = type.GetProperties();
            for (int i = 0; i < propertys.Length; i++)
            {
                object p = propertys[i].GetValue(t, null);
                // Every value goes through JSON serialization, so numbers and booleans come out as
                // their JSON text, and a null property that is not a string is written as "null".
                string name1 = Newtonsoft.Json.JsonConvert.SerializeObject(p);
                if (propertys[i].PropertyType.Name.StartsWith("String"))
                {
                    // String properties are left out when the JSON text is blank, an empty quoted
                    // string or "null"; for example orgId "A1" with version "" yields only
                    // "orgId=A1".
                    if (!(string.IsNullOrWhiteSpace(name1) || string.IsNullOrWhiteSpace(name1.Trim('"')) || "null" == name1))
                    {
                        // All double quotes are removed, so the JSON text "\"A1\"" becomes A1.
                        relust.Append(propertys[i].Name + "=" + name1.Replace("\"", "") + "&");
                    }

                }
                else
                {
                    relust.Append(propertys[i].Name + "=" + name1 + "&");
                }
              
            }
            // Drops the separator after the last pair; when no pair was written the result is an
            // empty string.
            return relust.ToString().TrimEnd('&');
        }

        /// <param name="str">字符串格式为:id:123,name:456你们用到时候需要先分割一下，用","分割的时候围绕两点没有空格，不然生成的类里面属性名会有空格，就为null了</param>
        public static T GetEntityStringToEntity(string str)
        {
            string[] strProArr = str.Split(',');//分割出来的属性和属性值存放数组
            string[] strProNameAndValue=null;//属性和属性值使用一次存放的数据
            Dictionary<string, string> dir = new Dictionary<string, string>();
            foreach (string s in strProArr)
            {
                strProNameAndValue = s.Split(':');
                // Each piece needs a ':' or the index lookup throws, and only the text between the
                // first and second ':' is kept; a repeated name throws because Dictionary.Add
                // rejects duplicate keys.
                dir.Add(strProNameAndValue[0], strProNameAndValue[1]);
            }
            System.Reflection.Assembly ayembly = System.Reflection.Assembly.GetAssembly(typeof(T));
            // The instance is built through T's parameterless constructor, looked up by full name
            // in T's assembly.
            T t = (T)ayembly.CreateInstance(typeof(T).FullName);
            //反射
            Type type = t.GetType();
            System.Reflection.PropertyInfo[] propertys = type.GetProperties();
            for (int i = 0; i < propertys.Length; i++)
            {
                foreach (var eachPropertyName in dir.Keys)
                {
                    // Names are matched case-sensitively, and pairs whose name matches no property
                    // are ignored.
                    if (propertys[i].Name == eachPropertyName.ToString())
                    {
                        propertys[i].SetValue(t, GetObject(propertys[i], dir[eachPropertyName]), null);
                        break;
                    }
                }
            }

            return t;
        }
        private static object GetObject(System.Reflection.PropertyInfo p, string value)
        {
            // The switch uses the lower-cased CLR type name, so an Int32 property gives "int32"
            // and "12" becomes 12; other types, such as decimal or nullable types, receive the raw
            // string.
            switch (p.PropertyType.Name.ToString().ToLower())
            {
                case "int16":
 
                    return Convert.ToInt16(value);
 
            case "int32":
 
                    return Convert.ToInt32(value);
 
            case "int64":
 
                    return Convert.ToInt64(value);
 
            case "string":
 
                    return Convert.ToString(value);
 
            case "datetime":
 
                    return Convert.ToDateTime(value);
 
            case "boolean":
 
                    return Convert.ToBoolean(value);
 
            case "char":
 
                    return Convert.ToChar(value);
 
            case "double":
 
                    return Convert.ToDouble(value);
                    default:
                        return value;
            }
        }
    }
}
