/*
 * Builds an iodgqr from an iodgmw source. It chooses an entry from the source's tuanan count,
 * stores that count, takes tuanam as data and calls hbbebg. The one-argument constructor passes
 * -1.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodgox : iodgqr
    {
        public iodgox(iodgmw source)
            : this(source, -1)
        {
        }

        public iodgox(iodgmw source, int compressionLevel)
        {
            int components = source.tuanan;
            // Only offsets 0, 2 and 3 from agynah(0) are accepted, and any other count throws
            // iodgoq with the count in its message.
            switch (components - iodiil.agynah(0))
            {
                case 0:
                    rrvgvv(iodgph.sgokkm, iodgph.sgokpd);
                    break;
                case 2:
                    rrvgvv(iodgph.sgokkm, iodgph.sgokpe);
                    break;
                case 3:
                    rrvgvv(iodgph.sgokkm, iodgph.sgokpc);
                    break;
                default:
                    throw new iodgoq(string.Format(iodiio.agynar("", 60330), components));
            }

            rrvgvv(iodgph.sgokwp, new iodgpk(components));
            sgolie = source.tuanam;
            hbbebg(compressionLevel);
        }
    }
}
