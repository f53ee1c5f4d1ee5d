using Newtonsoft.Json;

namespace VelteTix.Core
{
    public static class Extensions
    {
        /// <summary>
        /// Serializes the object's public properties to a JSON string.
        /// </summary>
        public static string ToJson(this object obj)
        {
            return JsonConvert.SerializeObject(obj, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
        }
    }
}
