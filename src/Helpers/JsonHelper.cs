/*
 * Wraps Json.NET serialization and deserialization so that failures are logged and returned as
 * null or the type's default instead of thrown.
 */
using Newtonsoft.Json;
using System;

namespace WpfCommon.Helpers
{
    public static class JsonHelper
    {
        /// <summary>
        /// JsonSerialize 序列化对象为json
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string JsonSerialize(object obj)
        {
            try
            {
                return JsonConvert.SerializeObject(obj);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("JsonSerialize " + ex.ToString());
                // Null here means that serialization failed.
                return null;
            }
        }

        /// <summary>
        /// JsonDeserialize 反序列化json对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T JsonDeserialize<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("JsonDeserialize " + ex.ToString());
                // A caller cannot tell a failed parse from JSON that held the default value, e.g.
                // 0 for int or null for a class.
                return default(T);
            }
        }
    }
}
