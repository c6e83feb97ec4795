/*
 * Exposes message resources: each property calls GetResourceString on every read, using its own
 * name as the key.
 */
namespace Iron.Ocr.Extensions
{
    internal static partial class Strings
    {
        public static string ArgumentIsNullOrEmptyString => GetResourceString("ArgumentIsNullOrEmptyString");
        public static string ArgumentNullException => GetResourceString("ArgumentNullException");
    }
}
