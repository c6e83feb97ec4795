/*
 * Starts the second chain by seeding xjirgi.tachrn with a fixed constant value.
 */
namespace Iron.Ocr.Extensions
{
    internal static class xjirgh
    {
        public static void cmcddd( string key, xjirdg context)
        {
            ulong value = (ulong)xjirwm.pdciqk(340); xjirgi.tachrn(value, key, context);
        }
    }
}
