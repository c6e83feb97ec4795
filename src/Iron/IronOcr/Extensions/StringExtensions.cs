/*
 * Adds Md5 as a string extension by forwarding to StringHashExtensions.Md5.
 */
namespace IronOcr.Extensions
{
    internal static class StringExtensions
    {
        public static string Md5(this string str)
        {
            return StringHashExtensions.Md5(str);
        }
    }
}
