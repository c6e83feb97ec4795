/*
 * Turns byte counts into short size strings and reads settings from a NameValueCollection, falling
 * back to a default when the key is absent or its value cannot be used. The generic reader
 * converts the stored string to the requested type with ChangeType.
 */
using System.Collections.Specialized;
using System.Linq;

namespace Talrarel.Analyzer.Console
{
    internal static class LongExtensions
    {
        public static string GetFileSizeString(this long sizeInBytes)
        {
            // Log of zero is negative infinity, so zero has to be handled before the exponent is
            // computed.
            if (sizeInBytes == 0)
                return "0 B";

            // The exponent is the whole power of 1024 and also indexes suf. For 1536 it is 1, so
            // 1536/1024 gives 1.5, and Convert.ToUInt64 rounds that to the nearest even whole
            // number, giving "2 KB".
            var exponentialPosition = System.Convert.ToInt32(System.Math.Floor(System.Math.Log(sizeInBytes, 1024)));
            var divisor = System.Math.Pow(1024, exponentialPosition);
            var adjustedValue = System.Convert.ToUInt64(System.Math.Round(sizeInBytes / divisor, 1));
            return $"{adjustedValue.ToString()} {suf[exponentialPosition]}";
        }

        private static string[] suf = { "B", "KB", "MB", "GB", "TB", "PB", "EB" }; //Longs run out around EB
    }

    public static class ConfigurationManagerExtensions
    {
        public static string GetValueOrDefault(this NameValueCollection collection, string key, string defaultValue = default)
        {
            try
            {
                // Any exception here, such as a null collection, makes the method return
                // defaultValue.
                if (collection.AllKeys.Contains(key)) return collection[key];
            }
            catch { }
            return defaultValue;
        }

        public static T GetValueOrDefault<T>(this NameValueCollection collection, string key, T defaultValue = default)
        {
            try
            {
                // A key that is present but whose value fails conversion also returns
                // defaultValue, because the exception is swallowed.
                if (collection.AllKeys.Contains(key)) return collection[key].ChangeType<T>();
            }
            catch { }
            return defaultValue;
        }

        public static T ChangeType<T>(this string value)
        {
            // Convert.ChangeType parses with the current culture and throws for target types it
            // cannot convert to.
            return (T)System.Convert.ChangeType(value, typeof(T));
        }
    }
}
