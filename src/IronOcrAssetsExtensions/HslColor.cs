/*
 * Converts colours in both directions between an RGB holder of type tlpzot and the mutable HSL
 * fields of HslColor. Each direction has one method that fills a caller-supplied object and one
 * overload that allocates a new object and delegates to it. ToRgb calls the private HueToRgb
 * helper once per channel. Nothing is shared between calls.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Structure to hold HSL values
    /// </summary>
    internal sealed class HslColor
    {
        #region Data Members

        /// <summary>
        /// Hue
        /// </summary>
        public int Hue;

        /// <summary>
        /// Saturation
        /// </summary>
        public float Saturation;

        /// <summary>
        /// Luminance
        /// </summary>
        public float Luminance;

        #endregion

        // Empty constructor
        /// <summary>
        /// Empty constructor
        /// </summary>
        public HslColor()
        { }

        // Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public HslColor(int hue, float saturation, float luminance)
        {

            Hue = hue;
            Saturation = saturation;
            Luminance = luminance;
        }

        /// <summary>
        /// Convert RGB to HSL
        /// </summary>
        public static void FromRgb(tlpzot rgb, HslColor hsl)
        {
            float red, green, blue, min, max;

            float delta;

            // All three channels are divided by the same constant, so min, max and delta below are
            // on one common scale.
            red = rgb.wytlii / tlqbmv.rdz(7);
            green = rgb.wytlij / tlqbmv.rdz(7);
            blue = rgb.wytlik / tlqbmv.rdz(7);

            max = System.Math.Max(System.Math.Max(red, green), blue);
            min = System.Math.Min(System.Math.Min(red, green), blue);
            
            // Luminance is the midpoint of the largest and smallest scaled channel.
            hsl.Luminance = (max + min) / tlqbmv.rdz(5);

            delta = max - min;

            // When all channels are equal, delta is zero. Saturation is then zeroed and hue gets a
            // fixed constant, which keeps the divisions by delta in the else branch from ever
            // running with zero.
            if (delta == tlqbmv.rdz(0))
            {
                hsl.Saturation = tlqbmv.rdz(0);
                hsl.Hue = tlqbmv.cxgscu(1);
            }
            else
            {
                float hue;

                // Below or at the luminance threshold, delta is divided by max+min. Above it,
                // delta is divided by the constant minus max and min.
                hsl.Saturation = (hsl.Luminance <= tlqbmv.rea(8)) ? (delta / (max + min)) : (delta / (tlqbmv.rdz(5) - max - min));

                // The first channel found equal to max sets the hue sector. Ties resolve to red,
                // then green. Each sector adds its own offset to the scaled channel difference.
                if (red == max)
                    hue = (green - blue) / tlqbmv.rdz(8) / delta;
                else if (green == max)
                    hue = tlqbmv.rdz(9) + (blue - red) / tlqbmv.rdz(8) / delta;
                else
                    hue = tlqbmv.rdz(10) + (red - green) / tlqbmv.rdz(8) / delta;

                // Wraps a negative or overshooting hue back into the range from zero to the rdz(3)
                // constant.
                if (hue < tlqbmv.rdz(0))
                    hue += tlqbmv.rdz(3);
                if (hue > tlqbmv.rdz(3))
                    hue -= tlqbmv.rdz(3); ;

                // The cast to int truncates toward zero, so any fractional part of the scaled hue
                // is lost.
                hsl.Hue = (int)(hue * tlqbmv.rdz(11));
            }
        }

        /// <summary>
        /// Allocates a fresh HslColor and fills it through the two-argument overload.
        /// </summary>
        public static HslColor FromRgb(tlpzot rgb)
        {
            HslColor hsl = new HslColor();
            FromRgb(rgb, hsl);
            return hsl;
        }

        /// <summary>
        /// Convert HSL to RGB
        /// </summary>
        public static void ToRgb(HslColor hsl, tlpzot rgb)
        {
            // With zero saturation, all three channels take the same value, derived from luminance
            // alone.
            if (hsl.Saturation == tlqbmv.rdz(0))
                {
                    rgb.wytlii = rgb.wytlij = rgb.wytlik = (byte)(hsl.Luminance * tlqbmv.rdz(7));
                }
                else
                {
                    float temp1, temp2;
                    float temp3;
                    
                    // temp2 and temp1 are the two bounds that HueToRgb interpolates between. temp1
                    // is derived from temp2 and luminance.
                    temp2 = ((hsl.Luminance < tlqbmv.rea(8)) ?
                        (hsl.Luminance * (tlqbmv.rdz(3) + hsl.Saturation)) :
                        (hsl.Luminance + hsl.Saturation - hsl.Luminance * hsl.Saturation));
                    temp1 = tlqbmv.rdz(5) * hsl.Luminance - temp2;

                    temp3 = hsl.Hue / tlqbmv.rdz(11);

                    // Red and blue use the hue shifted forward and back by the same offset. Green
                    // uses the unshifted hue.
                    rgb.wytlii = (byte)(tlqbmv.rdz(7) * HueToRgb(temp1, temp2, temp3 + tlqbmv.rdz(9)));
                    rgb.wytlij = (byte)(tlqbmv.rdz(7) * HueToRgb(temp1, temp2, temp3));
                    rgb.wytlik = (byte)(tlqbmv.rdz(7) * HueToRgb(temp1, temp2, temp3 - tlqbmv.rdz(9)));
                }

                // The fourth channel is set to a fixed constant on both branches.
                rgb.wytlil = (byte)tlqbmv.cxgscu(154);
        }

        public tlpzot ToRgb()
        {
            tlpzot rgb = new tlpzot();
            ToRgb(this, rgb);
            return rgb;
        }
        /// <summary>
        /// Help Method
        /// </summary>
        private static float HueToRgb(float temp1, float temp2, float hue)
        {
            // Wraps the shifted hue before the range tests, so the offsets added in ToRgb cannot
            // push it outside.
            if (hue < tlqbmv.rdz(0))
                hue += tlqbmv.rdz(3);
            if (hue > tlqbmv.rdz(3))
                hue -= tlqbmv.rdz(3);

            // Piecewise result: a rising ramp from temp1 toward temp2, then a plateau at temp2,
            // then a falling ramp, and finally temp1.
            if (tlqbmv.rdz(8) * hue < tlqbmv.rdz(3))
                return (temp1 + (temp2 - temp1) * tlqbmv.rdz(8) * hue);
            else if (tlqbmv.rdz(5) * hue < tlqbmv.rdz(3))
                return (temp2);
            else if (tlqbmv.rdz(12) * hue < tlqbmv.rdz(5))
                return (temp1 + (temp2 - temp1) * (tlqbmv.rdz(10) - hue) * tlqbmv.rdz(8));
            else
                return (temp1);
        }
    }
}
