/*
 * Converts between the three byte channels evuxun, evuxuo and evuxup of an iodfze value and a
 * float Y, Cb, Cr triple. FromRgb scales each byte to 0..1 and takes weighted sums. ToRgb applies
 * separate inverse coefficients, clamps each result to 0..1, and scales back to bytes. The
 * parameterless overloads allocate a target object and delegate to the two-argument static forms.
 */
namespace IronOcr.Extensions
{
   internal sealed class  YccColor
    {
        public const short YIndex = 0;
        public const short CbIndex = 1;
        public const short CrIndex = 2;

        /// <summary>The 'Y' component of a YCC value (0 to 1, inclusive)</summary>
        public float Y;
        /// <summary>The 'Cb' component of a YCC value (-0.5 to 0.5, inclusive)</summary>
        public float Cb;
        /// <summary>The 'Cr' component of a YCC value (-0.5 to 0.5, inclusive)</summary>
        public float Cr;

        public YccColor() { }

        /// <summary>
        /// Only this constructor clamps its inputs: for example, cb 0.7 becomes 0.5 and y -0.2
        /// becomes 0. The default constructor and FromRgb store unclamped values.
        /// </summary>
        public YccColor(float y, float cb, float cr)
        {
            Y = System.Math.Max(System.Math.Min(y, 1f), 0f);
            Cb = System.Math.Max(System.Math.Min(cb, 0.5f), -0.5f);
            Cr = System.Math.Max(System.Math.Min(cr, 0.5f), -0.5f);
        }

        public static void FromRgb(iodfze rgb, YccColor ycc)
        {

            var num = rgb.evuxun / 255f;
            var num2 = rgb.evuxuo / 255f;
            var num3 = rgb.evuxup / 255f;

            // The Cb and Cr weights each sum to zero, so equal channels give Cb = Cr = 0. The Y
            // weights sum to 1.0006, so an all-255 input gives Y slightly above 1.
            ycc.Cb = (float)(-0.16874 * num - 0.33126 * num2 + 0.5 * num3);
            ycc.Cr = (float)(0.5 * num - 0.41881 * num2 - 0.08139 * num3);
            ycc.Y = (float)(0.29899 * num + 0.58661 * num2 + 0.115 * num3);
        }

        public static YccColor FromRgb(iodfze rgb)
        {
            var yCC = new YccColor();
            FromRgb(rgb, yCC);
            return yCC;
        }

        /// <summary>
        /// Converts YCC values to an RGB equivalent
        /// </summary>
        public static void ToRgb(YccColor ycc, iodfze rgb)
        {
            var num = (float)(ycc.Y + 0.0 * ycc.Cb + 1.51998 * ycc.Cr);
            if (num > 1f)
                num = 1f;
            else if (num < 0f)
                num = 0f;

            var num2 = (float)(ycc.Y - 0.212 * ycc.Cb - 0.45822 * ycc.Cr);
            if (num2 > 1f)
                num2 = 1f;
            else if (num2 < 0f)
                num2 = 0f;

            var num3 = (float)(ycc.Y + 1.83135 * ycc.Cb + 0.0 * ycc.Cr);
            if (num3 > 1f)
                num3 = 1f;
            else if (num3 < 0f)
                num3 = 0f;

            // The byte cast truncates rather than rounds: 0.999 * 255 = 254.7 becomes 254.
            rgb.evuxun = (byte)(num * 255f);
            rgb.evuxuo = (byte)(num2 * 255f);
            rgb.evuxup = (byte)(num3 * 255f);
            // evuxuq is always set to 255, whatever its value in the incoming object.
            rgb.evuxuq = byte.MaxValue;
        }


        public iodfze ToRgb()
        {
            var rGB = new iodfze();
            ToRgb(this, rGB);
            return rGB;
        }

    }
    }
