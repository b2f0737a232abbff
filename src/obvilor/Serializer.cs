/*
 * Converts objects to and from indented JSON text, JSON files and compact UTF-8 JSON bytes with
 * Newtonsoft.Json. The file and string readers let read or parse exceptions propagate, while the
 * byte-array pair returns null for a null object and the default, null, when decoding or parsing
 * fails.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace obvilor
{
    internal static class Serializer
    {
        internal static void Serialize<T>(this T arg, string fileName)
        {
            String s = Newtonsoft.Json.JsonConvert.SerializeObject(arg, Newtonsoft.Json.Formatting.Indented);
            // WriteAllText replaces any existing file content rather than appending.
            System.IO.File.WriteAllText(fileName,s);
        }
        internal static string JsonSerialize<T>(this T arg)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(arg, Newtonsoft.Json.Formatting.Indented);
        }
        internal static T Deserialize<T>(string fileName)
        {
            {
             string s = System.IO.File.ReadAllText(fileName);
             return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(s);
            }
        }
        internal static T JsonDeserialize<T>(string value)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value);
        }
        /// <summary>
        /// 23.08.2018 новый механизм. раньше xml Не сериализовались внутренние типы T[] массивов - необходимо было их оборачивать структурой. Сейчас необходимость отпала.
        /// </summary>
        public static byte[] Serialize<T>(T t)
        {
            if (ReferenceEquals(t, null))
                return null;

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(t);
            return System.Text.Encoding.UTF8.GetBytes(json);
        }
        public static T Deserialize<T>(byte[] b) where T : class
        {
             // Every exception is swallowed here, including the ArgumentNullException from
             // GetString on a null array.
             try
             {
                 string json = System.Text.Encoding.UTF8.GetString(b);
                 return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
             }
             catch
             {
             }
             return default(T);
        }
    }
}
