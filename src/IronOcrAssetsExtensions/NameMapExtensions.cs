/*
 * Exposes NameMap.Map as a string extension, with the same null and fallback behaviour.
 */
namespace IronOcr.Assets.Extensions
{
    internal static class NameMapExtensions
        {
            public static string MapName(this string name)
            {
                return NameMap.Map(name);
            }
        }
}
