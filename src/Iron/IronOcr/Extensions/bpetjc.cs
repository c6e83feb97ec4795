/*
 * Names a file and picks one of two calls on a non-null bpetgl target. If the name ends with one
 * of the listed extensions, ignoring case, only the name goes to wanmqv. Any other name goes to
 * wanmqw together with the bpetqr size, bpetqs colour mode and bpetqq dither settings. The
 * one-argument constructor sets those three to NormalSize, Grayscale and NoDither.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetjc : bpetpr, bpetkt
    {
        /// <summary>
        /// Compared with EndsWith against the whole name, with no dot required. Both clip.WAV and
        /// plateau match, because plateau ends in the letters au.
        /// </summary>
        private static readonly string[] soundExtensions = new string[] { "aif", "wav", "au", "snd" };
        private string fileName;
        private bpetqr size;
        private bpetqs colorMode;
        private bpetqq dither;
        public bpetjc(string imageFileName) : this(imageFileName, bpetqr.NormalSize, bpetqs.Grayscale, bpetqq.NoDither)
        {
        }
        public bpetjc(string imageFileName, bpetqr imageSize, bpetqs imageColorMode, bpetqq imageDither)
        {
            // The name is checked only here; a later assignment through elfvle is not.
            bpetnu.rkrqxw("imageFileName", imageFileName);
            elfvle = imageFileName;
            elfvlf = imageSize;
            elfvlg = imageColorMode;
            elfvlh = imageDither;
        }
        public string elfvle
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        public bpetqr elfvlf
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }
        public bpetqs elfvlg
        {
            get
            {
                return colorMode;
            }
            set
            {
                colorMode = value;
            }
        }
        public bpetqq elfvlh
        {
            get
            {
                return dither;
            }
            set
            {
                dither = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                string[] extensions = soundExtensions;
                for (int index = 0; index < extensions.Length; index++)
                {
                    string extension = extensions[index];
                    // Throws if elfvle has been set to null through its setter.
                    if (elfvle.EndsWith(extension, System.StringComparison.OrdinalIgnoreCase))
                    {
                        target.wanmqv(elfvle);
                        // Returning here skips wanmqw, so each application makes exactly one of
                        // the two calls.
                        return;
                    }
                }
                target.wanmqw(elfvle, elfvlf, elfvlg, elfvlh);
            }
        }
    }
}
