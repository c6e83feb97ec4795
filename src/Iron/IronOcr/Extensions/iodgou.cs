/*
 * Builds an iodgqr from an iodgqw source by storing fixed and source-derived entries through
 * rrvgvv. Its data bytes come from source.jjygbt(null), and their count is recorded before hbbebg
 * runs with the given compression level.
 */
using System.Drawing.Imaging;
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    internal sealed class iodgou : iodgqr
    {
        public static iodgpf sgokim;

        public static iodgpk sgokin;

        public static iodgpk sgokio;

        internal iodgou(iodgqw source, int compressionLevel)
        {
            rrvgvv(iodgph.sgolff, iodgph.sgolhi);
            rrvgvv(iodgph.sgoksf, sgokin);
            rrvgvv(iodgph.sgokli, new iodgqe(source.cquwlf));
            rrvgvv(iodgph.sgolav, source.cquwln);
            rrvgvv(iodgph.sgoldj, iodgph.sgokfj);
            iodgnr decode = source.cquwle;
            if (source.cquwli != null)
            {
                rrvgvv(iodgph.sgokxq, source.cquwli.ugbwba);
            }

            if (source.cquwlo != null)
            {
                rrvgvv(iodgph.sgoksv, source.cquwlo);
            }

            // When the source has no decode array, the static sgokim is stored under the same key
            // instead, so that key is set either way.
            if (decode == null)
            {
                rrvgvv(iodgph.sgokim, sgokim);
            }
            else
            {
                rrvgvv(iodgph.sgokim, decode);
            }

            // The next entry takes its length from sgolie, so this assignment must come first.
            sgolie = source.jjygbt(null);
            rrvgvv(iodgph.sgokvk, new iodgpk(sgolie.Length));
            // This runs last, after the data bytes and every entry are in place.
            hbbebg(compressionLevel);
        }
    }
}
