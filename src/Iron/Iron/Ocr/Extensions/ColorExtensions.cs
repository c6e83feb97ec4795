/*
 * Converts a drawing Color to a NativeColor by copying its R, G, B and A channels unchanged.
 */
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    internal static class ColorExtensions
    {
        internal static NativeColor ToNativeColor(this EvtaLiaware.Drawing.Color color)
        {
            return new NativeColor(color.R, color.G, color.B, color.A);
        }
    }
}
