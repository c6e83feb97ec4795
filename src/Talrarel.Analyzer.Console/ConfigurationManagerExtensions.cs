/*
 * Reads values from a NameValueCollection such as app settings, and falls back to a
 * caller-supplied default when the key is absent or the read fails. The generic overload converts
 * the stored string through ChangeType.
 */
using NLog.Filters;

namespace Talrarel.Analyzer.Console
{
    using global::System;
    using global::System.Collections.Specialized;
    using global::System.Configuration;
    using global::System.Linq;

    public static class ConfigurationManagerExtensions
    {
        public static string GetValueOrDefault(this NameValueCollection collection, string key, string defaultValue = default)
        {
            try
            {
                // Any exception here, including one from a null collection, is swallowed and the
                // default is returned.
                if (collection.AllKeys.Contains(key))
                    return collection[key];
            }
            catch { }

            return defaultValue;
        }

        public static T GetValueOrDefault<T>(this NameValueCollection collection, string key, T defaultValue = default)
        {
            try
            {
                if (collection.AllKeys.Contains(key))
                    return collection[key].ChangeType<T>();
            }
            catch { }

            return defaultValue;
        }

        public static T ChangeType<T>(this string value)
        {
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
