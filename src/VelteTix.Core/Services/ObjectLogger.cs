/*
 * Writes debug entries that list name=value pairs taken from a dictionary, from an object's
 * properties or from a NameValueCollection. Each public method appends one ", name=value" chunk
 * per entry that IsParameterExcluded lets through, then passes the builder to
 * WriteStringBuilderToLog, which drops the leading separator and logs through BlockLogger.Default.
 * Names containing "PASSWORD" in any letter case are always left out, as are names listed in
 * exceptions.
 */
namespace VelteTix.Core.Services
{
    #region using Statements

    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;

    #endregion

    /// <summary>
    ///     Class ObjectLogger
    /// </summary>
    public static class ObjectLogger
    {
        /// <summary>
        ///     Serializes the parameters from dictionary.
        /// </summary>
        public static void LogItemsFromDictionary(
            string dictionaryName, IDictionary<string, object> dictionary, params string[] exceptions)
        {
            // A null or empty dictionary logs nothing at all, unlike a null object, which gets an
            // "is null" entry.
            if (dictionary != null && dictionary.Any())
            {
                StringBuilder output = new StringBuilder();

                foreach (var item in dictionary)
                {
                    if (!IsParameterExcluded(item.Key, exceptions))
                    {
                        output.AppendFormat(", {0}={1}", item.Key, item.Value);
                    }
                }

                WriteStringBuilderToLog(dictionaryName, output);
            }
        }

        /// <summary>
        ///     Serializes the properties from object.
        /// </summary>
        public static void LogPropertiesFromObject(string objectName, object obj, params string[] exceptions)
        {
            // Logging the null case keeps a trace that the object was absent, then stops before
            // reflection would be attempted on it.
            if (obj == null)
            {
                BlockLogger.Default.DebugFormat("{0} is null", objectName);
                return;
            }

            StringBuilder output = new StringBuilder();

            // Uses the component-model view of the object, so the values come from each
            // descriptor's getter at this moment.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);

            foreach (PropertyDescriptor prop in properties)
            {
                if (!IsParameterExcluded(prop.Name, exceptions))
                {
                    var propValue = prop.GetValue(obj);
                    output.AppendFormat(", {0}={1}", prop.Name, propValue);
                }
            }

            WriteStringBuilderToLog(objectName, output);
        }

        /// <summary>
        ///     Serializes the parameters from name value collection.
        /// </summary>
        public static void LogItemsFromNameValueCollection(
            string collectionName, NameValueCollection collection, params string[] exceptions)
        {
            if (collection != null && collection.Count > 0)
            {
                StringBuilder output = new StringBuilder();

                // For a key with several values, the indexer returns them joined by commas in one
                // string.
                foreach (var key in collection.AllKeys)
                {
                    if (!IsParameterExcluded(key, exceptions))
                    {
                        output.AppendFormat(", {0}={1}", key, collection[key]);
                    }
                }

                WriteStringBuilderToLog(collectionName, output);
            }
        }

        /// <summary>
        ///     Writes the string builder to log.
        /// </summary>
        /// <param name="serilizedObjectName">Name of the serilized object.</param>
        /// <param name="sb">The string builder.</param>
        public static void WriteStringBuilderToLog(string serilizedObjectName, StringBuilder sb)
        {
            // Example: chunks ", a=1" and ", b=2" give ", a=1, b=2" (length 10), and ToString(2,
            // 8) yields "a=1, b=2". When every entry was excluded, the builder is empty, so the
            // entry is just the name followed by ": ".
            BlockLogger.Default.DebugFormat("{0}: {1}", serilizedObjectName, sb.Length > 2 ? sb.ToString(2, sb.Length - 2) : sb.ToString());
        }

        #region Implementation

        /// <summary>
        ///     Determines whether [is parameter excluded] [the specified param name].
        /// </summary>
        /// <param name="propertyName">Name of the parameter.</param><param name="exceptions">The exceptions.</param>
        /// <returns>
        ///     <c>true</c> if [is parameter excluded] [the specified param name]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsParameterExcluded(string propertyName, params string[] exceptions)
        {
            // This is a substring match, so names such as "UserPassword" or "password_hash" are
            // excluded too, and it is checked before the caller's list.
            if (propertyName != null && propertyName.IndexOf(
                "PASSWORD", StringComparison.OrdinalIgnoreCase) != -1)
            {
                return true;
            }

            // Caller-given exclusions must match the whole name, ignoring case.
            if (exceptions.Any(x => x.Equals(propertyName, StringComparison.OrdinalIgnoreCase)))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
