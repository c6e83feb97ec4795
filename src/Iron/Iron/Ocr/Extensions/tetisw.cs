/*
 * Holds a static flag that the private method rejubh sets to true.
 */
using IronOcr;

namespace Iron.Ocr.Extensions
{
    internal class tetisw
    {
        public static bool sbwdyj { get; internal set; }

        private static void rejubh() => sbwdyj = true;
    }
}
