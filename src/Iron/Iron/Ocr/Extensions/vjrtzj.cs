/*
 * Maps a signature mode to its text: Basic and Archived each get their own string, and every other
 * value shares one fallback string.
 */
namespace Iron.Ocr.Extensions
{
    internal static class vjrtzj
    {
        public static string kmixxx(this vjrtzd mode)
        {
            switch (mode)
            {
                case vjrtzd.Basic:
                    return vjruao.xybvff(78402);
                case vjrtzd.Archived:
                    return vjruao.xybvff(78453);
                default:
                    return vjruao.xybvff(78492);
            }
        }
    }
}
