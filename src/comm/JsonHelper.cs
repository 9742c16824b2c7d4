/*
 * Thin wrappers over JavaScriptSerializer that turn server JSON into typed objects and back, using
 * a new serializer on each call.
 */
using System.Web.Script.Serialization;

namespace msgSystem.comm
{
    /// <summary>
    /// JSON序列化与反序列化
    /// </summary>
    public class JsonHelper
    {
        public static T JSONToObject<T>(string json)
        {
            return new JavaScriptSerializer().Deserialize<T>(json);
        }

        public static string ObjectToJSON(object obj)
        {
            return new JavaScriptSerializer().Serialize(obj);
        }
    }
}
