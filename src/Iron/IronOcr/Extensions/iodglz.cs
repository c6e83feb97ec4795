/*
 * Turns the string in njtpys into a row of module values and draws them, either as a bitmap or as
 * rectangles passed to an iodgny object. eibvlg appends a modular check character, sets two frame
 * entries and copies each character's pattern from the table the static constructor builds. yigvcq
 * and yigvcr both call it, flip which value counts as tall when njtpyt equals agynah(9), and draw
 * modules that match as tall bars and the rest as short ones. wsbkpj works out the size from the
 * string length alone.
 */
using System;
using System.Drawing;

namespace IronOcr.Extensions
{
    internal sealed class iodglz : iodglq
    {
        /// <summary>
        /// One pattern per symbol value, indexed by a character's offset from agynah(85); only the
        /// slots the static constructor fills are non-null.
        /// </summary>
        private static readonly byte[][] BarPatterns;

        /// <summary>
        /// Defaults for the base-class fields: njtpyz is the module pitch, njtpzd the bar width,
        /// njtpza the short-bar height, njtpyp the full height and njtpyt the mode tested by both
        /// draw methods.
        /// </summary>
        public iodglz()
        {
            njtpyz = iodiil.agynaj(112);
            njtpyt = iodiil.agynah(18);
            njtpza = iodiil.agynaj(115);
            njtpzd = iodiil.agynaj(113);
            njtpyp = iodiil.agynaj(114);
        }

        public override Image yigvcq(Color blne, Color blnf)
        {
            // Each dimension is clamped so it cannot collapse: a bar width at or below agynah(1)
            // is replaced, and a pitch or height no larger than the part it must hold is rebuilt
            // from that part.
            int barWidth = (int)njtpzd;
            if (barWidth <= iodiil.agynah(1))
            {
                barWidth = iodiil.agynah(0);
            }
            int moduleWidth = (int)njtpyz;
            if (moduleWidth <= barWidth)
            {
                moduleWidth = barWidth + iodiil.agynah(0);
            }
            int footerHeight = (int)njtpza;
            if (footerHeight <= iodiil.agynah(1))
            {
                footerHeight = iodiil.agynah(0);
            }
            int height = (int)njtpyp;
            if (height <= footerHeight)
            {
                height = footerHeight + iodiil.agynah(0);
            }
            byte[] modules = eibvlg(njtpys);
            int width = modules.Length * moduleWidth;
            byte barValue = (byte)iodiil.agynah(0);
            // In this mode the value counted as tall flips, and the two frame entries are set to
            // match it, so in either mode the frame modules match barValue.
            if (njtpyt == iodiil.agynah(9))
            {
                barValue = (byte)iodiil.agynah(1);
                modules[iodiil.agynah(1)] = (byte)iodiil.agynah(1);
                modules[modules.Length - iodiil.agynah(0)] = (byte)iodiil.agynah(1);
            }
            Bitmap bitmap = new Bitmap(width, height);
            int barHeight = height - footerHeight;
            // Upper rows draw a bar only for modules that match barValue, so every other module is
            // left as background here.
            for (int row = iodiil.agynah(1); row < barHeight; row += iodiil.agynah(0))
            {
                int x = iodiil.agynah(1);
                for (int i = iodiil.agynah(1); i < modules.Length; i += iodiil.agynah(0))
                {
                    bool isBar = modules[i] == barValue;
                    for (int dx = iodiil.agynah(1); dx < moduleWidth; dx += iodiil.agynah(0))
                    {
                        bitmap.SetPixel(x++, row, isBar && dx < barWidth ? blne : blnf);
                    }
                }
            }
            // Footer rows draw a bar for every module, which gives non-matching modules a short
            // bar and matching ones a bar that runs the full height.
            for (int row = barHeight; row < height; row += iodiil.agynah(0))
            {
                int x = iodiil.agynah(1);
                for (int i = iodiil.agynah(1); i < modules.Length; i += iodiil.agynah(0))
                {
                    for (int dx = iodiil.agynah(1); dx < moduleWidth; dx += iodiil.agynah(0))
                    {
                        bitmap.SetPixel(x++, row, dx < barWidth ? blne : blnf);
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Each character minus agynah(85) must index a filled BarPatterns slot, or the copy below
        /// throws.
        /// </summary>
        public static byte[] eibvlg(string aics)
        {
            int sum = iodiil.agynah(1);
            for (int i = aics.Length - iodiil.agynah(0); i >= iodiil.agynah(1); i -= iodiil.agynah(0))
            {
                sum += aics[i] - iodiil.agynah(85);
            }
            // With modulus m and offset sum s, the check is (m - s % m) % m, so a sum that is
            // already a multiple of m gives 0 rather than m.
            char check = (char)((iodiil.agynah(50) - sum % iodiil.agynah(50)) % iodiil.agynah(50) + iodiil.agynah(85));
            // The check character is appended before the array is sized, so it is encoded like the
            // data characters.
            aics = aics + check.ToString();
            byte[] modules = new byte[aics.Length * iodiil.agynah(4) + iodiil.agynah(11)];
            modules[iodiil.agynah(1)] = (byte)iodiil.agynah(0);
            modules[modules.Length - iodiil.agynah(0)] = (byte)iodiil.agynah(0);
            for (int i = iodiil.agynah(1); i < aics.Length; i += iodiil.agynah(0))
            {
                int symbol = aics[i] - iodiil.agynah(85);
                // Each symbol takes agynah(4) entries, offset past the frame entry at the start.
                Array.Copy(BarPatterns[symbol], iodiil.agynah(1), modules, i * iodiil.agynah(4) + iodiil.agynah(0), iodiil.agynah(4));
            }
            return modules;
        }

        public override iodggq yigvcr(iodgny blob, iodgfd bloc, iodgfd blod)
        {
            if (bloc != null)
            {
                blob.jjygcs(bloc);
            }
            // Same module row and mode flip as yigvcq; each module becomes one jjygaj call at a
            // fixed y, stepping x by the pitch.
            byte[] modules = eibvlg(njtpys);
            byte barValue = (byte)iodiil.agynah(0);
            if (njtpyt == iodiil.agynah(9))
            {
                barValue = (byte)iodiil.agynah(1);
                modules[iodiil.agynah(1)] = (byte)iodiil.agynah(1);
                modules[modules.Length - iodiil.agynah(0)] = (byte)iodiil.agynah(1);
            }
            float x = iodiil.agynaj(4);
            for (int i = iodiil.agynah(1); i < modules.Length; i += iodiil.agynah(0))
            {
                blob.jjygaj(x, iodiil.agynaj(4), njtpzd - njtpyy, modules[i] == barValue ? njtpyp : njtpza);
                x += njtpyz;
            }
            blob.jjyfzu();
            return wsbkpj;
        }

        public override iodggq wsbkpj
        {
            get
            {
                // Uses the same per-symbol factor agynah(4) as eibvlg but needs no module array;
                // the width adds one bar width to the pitched run.
                return new iodggq(((njtpys.Length + iodiil.agynah(0)) * iodiil.agynah(4) + iodiil.agynah(0)) * njtpyz + njtpzd, njtpyp);
            }
        }

        static iodglz()
        {
            byte[][] patterns = new byte[iodiil.agynah(50)][];
            patterns[iodiil.agynah(1)] = CreatePattern(iodiil.agynah(1), iodiil.agynah(0));
            patterns[iodiil.agynah(0)] = CreatePattern(iodiil.agynah(6), iodiil.agynah(8));
            patterns[iodiil.agynah(11)] = CreatePattern(iodiil.agynah(11), iodiil.agynah(8));
            patterns[iodiil.agynah(6)] = CreatePattern(iodiil.agynah(11), iodiil.agynah(6));
            patterns[iodiil.agynah(8)] = CreatePattern(iodiil.agynah(0), iodiil.agynah(8));
            patterns[iodiil.agynah(4)] = CreatePattern(iodiil.agynah(0), iodiil.agynah(6));
            patterns[iodiil.agynah(7)] = CreatePattern(iodiil.agynah(0), iodiil.agynah(11));
            patterns[iodiil.agynah(18)] = CreatePattern(iodiil.agynah(1), iodiil.agynah(8));
            patterns[iodiil.agynah(9)] = CreatePattern(iodiil.agynah(1), iodiil.agynah(6));
            patterns[iodiil.agynah(21)] = CreatePattern(iodiil.agynah(1), iodiil.agynah(11));
            BarPatterns = patterns;
        }

        /// <summary>
        /// Entries other than the two set here stay zero; if both indices are equal, only one entry
        /// is set.
        /// </summary>
        private static byte[] CreatePattern(int first, int second)
        {
            byte[] pattern = new byte[iodiil.agynah(4)];
            pattern[first] = (byte)iodiil.agynah(0);
            pattern[second] = (byte)iodiil.agynah(0);
            return pattern;
        }
    }
}
