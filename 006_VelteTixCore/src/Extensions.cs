using System.Web.Script.Serialization;

namespace VelteTix.Core
{
    public static class Extensions
    {
        /// <summary>
        /// Serializes the object's public properties to a JSON string.
        /// </summary>
        public static string ToJson(this object obj)
        {
            return new JavaScriptSerializer().Serialize(obj);
        }
    }
}
