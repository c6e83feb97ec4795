namespace IronOcr.Extensions
{
   internal sealed class  HslColor
    {
        /// <summary>
    /// The Hue channel utilises the 0 to 14399 range (rather than 0 to 255) to minimise the quantization error.
    /// As 14400 is highly divisible it maximises accuracy across a range of utilisation
    /// The hue range [0,14400) covers all of the unique colours.
    /// Hue values are evenly distributed across the hexagon, using multiples of 2400.
    /// Pure red starts at 0.
    /// Pure yellow starts at 2400.
    /// Pure green starts at 4800.
    /// Pure cyan (green blue) starts at 7200.
    /// Pure blue starts at 9600.
    /// Pure magenta (blue red) begins at 12000.
    /// </summary>
    public int hue;
    /// <summary>
    /// The Saturation is between 0 (grey) and 1 (full colour) inclusive
    /// </summary>
    public float saturation;
    /// <summary>
    /// The Luminance/Value is between 0 (black) and 1 (full colour) inclusive
    /// </summary>
    public float luminance;

    public HslColor() { }

    /// <summary>
    /// Constructs a new HSL colour class from the supplied HSL values.
    /// </summary>
    public HslColor(int hue, float saturation, float luminance)
    {
        this.hue = hue;
        this.saturation = saturation;
        this.luminance = luminance;
    }
        /// <summary>
        /// Fills the supplied instance rather than allocating a new one.
        /// </summary>
        public static void FromRgb(iodfze rgb, HslColor hsl)
        {
            float D;

            var r = rgb.evuxun / 255f;
            var g = rgb.evuxuo / 255f;
            var b = rgb.evuxup / 255f;

            // Get the minimum RGB values
            var min = System.Math.Min(System.Math.Min(r, g), b);
            // Get the maximum RGB values
            var max = System.Math.Max(System.Math.Max(r, g), b);

            var d = max - min;

            hsl.luminance = (max + min) / 2;

            if (max == min)
            {
                D = 0f;
                hsl.saturation = 0f;
            }
            else
            {
                // Neither divisor can be zero: max above min keeps max + min positive, and
                // lightness above one half keeps it below 2.
                hsl.saturation = hsl.luminance <= 0.5f ? d / (max + min) : d / (2f - max - min);
                if (r == max)
                    D = (g - b) / 6.0f / d;
                else if (g == max)
                    D = 0.333333343f + (b - r) / 6.0f / d;
                else
                    D = 0.6666667f + (r - g) / 6.0f / d;
                // The red branch turns negative when blue exceeds green; red 255, green 0, blue
                // 128 gives about -0.084, wrapped to about 0.916.
                if (D < 0.0)
                    D += 1.0f;
                else if (D > 1.0)
                    D -= 1f;

            }
            hsl.hue = ((int)(D * 14399f));
        }

/// <summary>
/// Converts RGB to HSL
/// </summary>
public static HslColor FromRgb(iodfze rgb)
        {
            var hsl = new HslColor();
            FromRgb(rgb, hsl);
            return hsl;
        }

        public static void ToRgb(HslColor hsl, iodfze rgb)
        {
            // Truncates rather than rounds; with zero saturation every channel keeps this grey
            // value and hue is ignored.
            rgb.evuxun = rgb.evuxuo = rgb.evuxup = (byte)(hsl.luminance * 255);
            if (hsl.saturation != 0f)
            {
                var hue = hsl.hue / 14399f;
                var num = hsl.luminance < 0.5 ? hsl.luminance * (1f + hsl.saturation) : hsl.luminance + hsl.saturation - hsl.luminance * hsl.saturation;
                var b = 2f * hsl.luminance - num;

                // Red and blue sample a third of the circle either side of green; hue 0, luminance
                // 0.5, saturation 1 gives 1, 0, 0.
                var r = HueToRgb(b, num, hue + 0.333333343f);
                rgb.evuxun = (byte)(r * 255f);

                var g = HueToRgb(b, num, hue);
                rgb.evuxuo = (byte)(g * 255f);

                var b2 = HueToRgb(b, num, hue - 0.333333343f);
                rgb.evuxup = (byte)(b2 * 255f);
            }
            rgb.evuxuq = byte.MaxValue;
        }
        public iodfze ToRgb()
        {
            iodfze rgb = new iodfze();
            ToRgb(this, rgb);
            return rgb;
        }


        /// <summary>
        /// Wraps t once into 0 to 1, ramps p to q over the first sixth, holds q to one half, ramps
        /// back to two thirds, then holds p.
        /// </summary>
        private static float HueToRgb(float p, float q, float t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (6 * t < 1) return p + (q - p) * 6 * t;
            if (2 * t < 1) return q;
            if (3 * t < 2) return p + (q - p) * (0.6666667f - t) * 6;
            return p;
            
        }
    }
}
