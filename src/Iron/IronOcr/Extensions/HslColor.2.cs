/*
 * Converts colors between RGB and HSL, keeping hue as whole degrees and saturation and luminance
 * as fractions from 0 to 1. Each direction has a static form that fills a caller-supplied object
 * and an instance or factory form that allocates the result and delegates to it. Hue is truncated
 * to an integer, so converting back only approximates the original color.
 */
using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal sealed class HslColor
    {
        public int Hue;
        public float Saturation;
        public float Luminance;

        public HslColor()
        {
        }

        public HslColor(int hue, float saturation, float luminance)
        {
            Hue = hue;
            Saturation = saturation;
            Luminance = luminance;
        }

        public static void FromRgb(RgbColor rgb, HslColor hsl)
        {
            float red = rgb.R / 255f;
            float green = rgb.G / 255f;
            float blue = rgb.B / 255f;
            float min = Math.Min(Math.Min(red, green), blue);
            float max = Math.Max(Math.Max(red, green), blue);

            hsl.Luminance = (max + min) / 2;
            float delta = max - min;

            if (delta == 0)
            {
                hsl.Saturation = 0;
                hsl.Hue = 0;
            }
            else
            {
                // The formula switches at mid-luminance so that a fully saturated color reaches 1
                // either way; for pure red (255,0,0), max is 1 and min is 0, giving luminance 0.5,
                // saturation 1/(1+0) = 1 and hue 0.
                hsl.Saturation = hsl.Luminance <= 0.5 ? delta / (max + min) : delta / (2 - max - min);

                float hue;
                // The largest channel picks the sector of the wheel; when red is largest and blue
                // exceeds green the result is negative and is wrapped back into 0..1 below.
                if (red == max) hue = (green - blue) / 6 / delta;
                else if (green == max) hue = 2.0f / 6.0f + (blue - red) / 6 / delta;
                else hue = 4.0f / 6.0f + (red - green) / 6 / delta;

                if (hue < 0) hue += 1;
                if (hue > 1) hue -= 1;

                // The cast truncates, so 359.9 becomes 359.
                hsl.Hue = (int)(hue * 360);
            }
        }

        public static HslColor FromRgb(RgbColor rgb)
        {
            HslColor result = new HslColor();
            FromRgb(rgb, result);
            return result;
        }

        public static void ToRgb(HslColor hsl, RgbColor rgb)
        {
            float saturation = hsl.Saturation;
            float shiftedHue = 0.0f;

            // With no saturation the color is gray: every channel is luminance times 255,
            // truncated.
            if (saturation == 0.0) rgb.R = rgb.G = rgb.B = (byte)(hsl.Luminance * 255);
            else
            {
                float upper; if (hsl.Luminance < 0.5) upper = hsl.Luminance * (1 + hsl.Saturation);
                else upper = hsl.Luminance + hsl.Saturation - hsl.Luminance * hsl.Saturation;

                // Upper and lower bound every channel; each channel samples one curve, with red a
                // third of the wheel ahead of the hue and blue a third behind.
                float lower = 2 * hsl.Luminance - upper;

                float hue = hsl.Hue / 360.0f;

                shiftedHue = hue + 1.0f / 3.0f;
                rgb.R = (byte)(255 * HueToRgb(lower, upper, shiftedHue));

                rgb.G = (byte)(255 * HueToRgb(lower, upper, hue));

                shiftedHue = hue - 1.0f / 3.0f;
                rgb.B = (byte)(255 * HueToRgb(lower, upper, shiftedHue));
            }
            // Alpha is set to opaque on both paths.
            rgb.A = 255;
        }

        public RgbColor ToRgb()
        {
            RgbColor result = new RgbColor();
            ToRgb(this, result);
            return result;
        }

        private static float HueToRgb(float lower, float upper, float hue)
        {
            // The shifts move hue at most a third outside 0..1, so one wrap in each direction
            // suffices.
            if (hue < 0.0f)
            {
                hue += 1.0f;
            }

            if (hue > 1.0f)
            {
                hue -= 1.0f;
            }

            // The curve ramps up over the first sixth, stays at upper until one half, ramps down
            // to two thirds, then stays at lower; for hue 0 at full saturation and luminance 0.5,
            // red samples 1/3 and gets 255, green samples 0 and gets 0, and blue samples 2/3 and
            // gets 0.
            if (6.0 * hue < 1.0)
            {
                return lower + (upper - lower) * 6 * hue;
            }

            if (2.0 * hue < 1.0)
            {
                return upper;
            }

            if (3.0 * hue < 2.0)
            {
                return lower + (upper - lower) * (2.0f / 3.0f - hue) * 6;
            }

            return lower;
        }
    }
}
