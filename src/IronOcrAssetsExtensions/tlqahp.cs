/*
 * Gathers image read settings (nullable frame index, frame count, width and height, plus defines)
 * and converts them into string and numeric members of its base class. Only the constructor taking
 * tlqaqy<byte> runs that conversion: it copies the settings with mxncbg, then applies defines,
 * dimensions and frame. The other constructors and all setters just store values. hkvsyo and
 * hkvsys have no fields of their own and read and write base members directly.
 */
using System.Globalization;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class tlqahp : tlqabl, tlqaqy<byte>, tlqaqz<byte>
    {
        private tlqaju readDefines;
        private int? frameIndex;
        private int? frameCount;
        private int? height;
        private int? width;

        public tlqahp()
        {
        }
        public tlqahp(tlqaju defines)
        {
            kqbcdj( defines);
        }

        internal tlqahp(tlqabl settings)
        {
            jkvjhk( settings);
        }

        internal tlqahp(tlqaqy<byte> readSettings)
        {
            mxncbg(readSettings);
            ApplyDefines();
            ApplyDimensions();
            ApplyFrame();
        }
        public tlqaju hkvsyn
        {
            get
            {
                return readDefines;
            }
            set
            {
                readDefines = value;
            }
        }
        public tlqaro hkvsyo
        {
            get
            {
                return vjvstv;
            }
            set
            {
                vjvstv = value;
            }
        }
        public int? hkvsyp
        {
            get
            {
                return frameIndex;
            }
            set
            {
                frameIndex = value;
            }
        }
        public int? hkvsyq
        {
            get
            {
                return frameCount;
            }
            set
            {
                frameCount = value;
            }
        }
        public int? hkvsyr
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        public bool hkvsys
        {
            get
            {
                return vjvstx;
            }
            set
            {
                vjvstx = value;
            }
        }
        public int? hkvsyt
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        /// <summary>
        /// Forces the frame count to 1 and reapplies frame values. With index 5 this gives scene
        /// string "5", first frame 5 and count 1. With no index the scene string is null and the
        /// first frame is 0.
        /// </summary>
        internal void mxncbg(          )
        {
            hkvsyq = 1;
            ApplyFrame();
        }
        /// <summary>
        /// A define whose yvlhhd is 0 is keyed by its name alone. Otherwise the name is prefixed by
        /// the text tlqahz.mgwtux gives for that value as a MagickFormat, followed by a space.
        /// </summary>
        private static string GetDefineKey( tlqajs define)
        {
            return define.yvlhhd == 0
                ? define.Name
                : tlqahz.mgwtux<ImageMagick.MagickFormat>( define.yvlhhd) + ' ' + define.Name;
        }

        /// <summary>
        /// Returns null when there is no index and at most one frame. It returns the bare index
        /// when a single frame starts there, and otherwise "first+end" with first defaulting to 0:
        /// index 2 with count 3 gives "2+5", and no index with count 4 gives "0+4". The last branch
        /// is reached only with a non-null count other than 1, so hkvsyq.Value cannot fail there.
        /// </summary>
        private string GetScenes()
        {
            if (hkvsyp == null && (hkvsyq == null || hkvsyq.Value == 1))
            {
                return null;
            }

            if (hkvsyp != null && (hkvsyq == null || hkvsyq.Value == 1))
            {
                return hkvsyp.Value.ToString(CultureInfo.InvariantCulture);
            }

            int firstFrame = hkvsyp.GetValueOrDefault();

            return string.Format(CultureInfo.InvariantCulture, "{0}+{1}", firstFrame,
                                    firstFrame + hkvsyq.Value);
        }

        private void ApplyDefines()
        {
            if (hkvsyn == null)
            {
                return;
            }
            foreach (tlqajs value in hkvsyn.yikqyo)
            {
                jkvjhi( GetDefineKey( value), value.yvlhhe);
            }
        }

        /// <summary>
        /// Width 640 and height 480 give "640+480", width alone gives "640+" and height alone gives
        /// "+480". With neither set, vjvsty is left unchanged.
        /// </summary>
        private void ApplyDimensions()
        {
            if (hkvsyt != null && hkvsyr != null)
            {
                vjvsty = hkvsyt + "+" + hkvsyr;
            }
            else if (hkvsyt != null)
            {
                vjvsty = hkvsyt + "+";
            }
            else if (hkvsyr != null)
            {
                vjvsty = "+" + hkvsyr;
            }
        }

        private void ApplyFrame()
        {
            if (hkvsyp == null && hkvsyq == null)
            {
                return;
            }

            vjvsua = GetScenes();

            vjvstz = hkvsyp.GetValueOrDefault();

            vjvstw = hkvsyq ?? 1;
        }
    }
}
