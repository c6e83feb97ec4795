/*
 * Builds an entry from three integers, each masked and then divided by the same pair of looked-up
 * constants.
 */
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    internal sealed class TripleValueEntry : iodgnr
    {
        /// <summary>
        /// Passes the source's bsubuv, bsubuu and bsubut fields as the first, second and third
        /// values.
        /// </summary>
        internal TripleValueEntry(iodgfd source)
            : this(source.bsubuv, source.bsubuu, source.bsubut)
        {
        }

        internal TripleValueEntry(int first, int second, int third)
            : base(new iodgpk((first & iodiil.agynah(53)) / iodiil.agynak(51)))
        {
            // The first value goes to the base constructor, so the second and third are added
            // after it, in that order.
            mbmhea(new iodgpk((second & iodiil.agynah(53)) / iodiil.agynak(51)));
            mbmhea(new iodgpk((third & iodiil.agynah(53)) / iodiil.agynak(51)));
        }
    }
}
