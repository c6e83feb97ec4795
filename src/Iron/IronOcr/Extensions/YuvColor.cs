/*
 * Converts colors between the bpesvj RGB type and a Y/U/V float triple. FromRgb scales each byte
 * channel by one shared constant and forms weighted sums. ToRgb applies a second set of weighted
 * sums, clamps each channel, scales back and casts to byte. Each direction has one form that fills
 * a caller's object and one that allocates.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class YuvColor
    {
        public const short YIndex = 0;
        public const short UIndex = 1;
        public const short VIndex = 2;

        /// <summary>
        /// Only the three-argument constructor clamps these; FromRgb and direct writes store values
        /// unclamped.
        /// </summary>
        public float Y, U, V;

        public YuvColor()
        {
        }

        public YuvColor(float y, float u, float v)
        {
            // Y shares its bounds with the RGB channels in ToRgb, while U and V use their own
            // pair.
            Y = Math.Max(bpeusp.vskuho(6), Math.Min(bpeusp.vskuho(5), y));
            U = Math.Max(bpeusp.vskuho(17), Math.Min(bpeusp.vskuho(18), u));
            V = Math.Max(bpeusp.vskuho(17), Math.Min(bpeusp.vskuho(18), v));
        }

        public static void FromRgb(bpesvj color, YuvColor result)
        {
            float red = color.ttgxdp / bpeusp.vskuho(11);
            float blue = color.ttgxdr / bpeusp.vskuho(11);
            float green = color.ttgxdq / bpeusp.vskuho(11);
            // ToRgb writes the same fields back to the same channels.
            result.U = (float)(bpeusp.vskuhp(24) * red - bpeusp.vskuhp(25) * green + bpeusp.vskuhp(20) * blue);
            result.V = (float)(bpeusp.vskuhp(20) * red - bpeusp.vskuhp(26) * green - bpeusp.vskuhp(27) * blue);
            result.Y = (float)(bpeusp.vskuhp(21) * red + bpeusp.vskuhp(22) * green + bpeusp.vskuhp(23) * blue);
        }

        public static YuvColor FromRgb(bpesvj color)
        {
            YuvColor result = new YuvColor();
            FromRgb(color, result);
            return result;
        }

        public static void ToRgb(YuvColor yuv, bpesvj result)
        {
            float red = Math.Max(bpeusp.vskuho(6), Math.Min(bpeusp.vskuho(5), (float)(yuv.Y + bpeusp.vskuhp(10) * yuv.U + bpeusp.vskuhp(28) * yuv.V)));
            float green = Math.Max(bpeusp.vskuho(6), Math.Min(bpeusp.vskuho(5), (float)(yuv.Y - bpeusp.vskuhp(29) * yuv.U - bpeusp.vskuhp(30) * yuv.V)));
            float blue = Math.Max(bpeusp.vskuho(6), Math.Min(bpeusp.vskuho(5), (float)(yuv.Y + bpeusp.vskuhp(31) * yuv.U + bpeusp.vskuhp(10) * yuv.V)));
            // The fourth channel is always set to a fixed constant, whatever the input.
            result.ttgxds = (byte)bpeusp.vskuhm(51);
            // The byte cast truncates toward zero rather than rounding.
            result.ttgxdr = (byte)(blue * bpeusp.vskuho(11));
            result.ttgxdq = (byte)(green * bpeusp.vskuho(11));
            result.ttgxdp = (byte)(red * bpeusp.vskuho(11));
        }

        public bpesvj ToRgb()
        {
            bpesvj result = new bpesvj();
            ToRgb(this, result);
            return result;
        }
    }
}
