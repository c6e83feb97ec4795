/*
 * Holds three shared iodemg values, each built once from three BigIntegers and a flag.
 */
using IronOcr;
using Org.BouncyCastle.Math;

namespace IronOcr.Extensions
{
    internal sealed class iodemh
    {
        /// <summary>
        /// Assigned only in the static constructor and readonly, so these references never change
        /// afterwards.
        /// </summary>
        public static readonly iodemg opnscw;
        public static readonly iodemg opnscx;
        public static readonly iodemg opnscy;

        public iodemh()
        {
        }

        /// <summary>
        /// Runs once before first use; each BigInteger parses the string from iodiio.agynar in the
        /// radix iodiil.agynah(13) returns, and any parse failure surfaces as a
        /// TypeInitializationException.
        /// </summary>
        static iodemh()
        {
            // The flag is true only when iodiil.agynah(0) is nonzero.
            opnscw = new iodemg(
                new BigInteger(iodiio.agynar("", 60944), iodiil.agynah(13)),
                new BigInteger(iodiio.agynar("", 62832), iodiil.agynah(13)),
                new BigInteger(iodiio.agynar("", 63066), iodiil.agynah(13)),
                iodiil.agynah(0) != 0);

            opnscx = new iodemg(
                new BigInteger(iodiio.agynar("", 57980), iodiil.agynah(13)),
                new BigInteger(iodiio.agynar("", 61880), iodiil.agynah(13)),
                new BigInteger(iodiio.agynar("", 63690), iodiil.agynah(13)),
                iodiil.agynah(0) != 0);

            opnscy = new iodemg(
                new BigInteger(iodiio.agynar("", 62004), iodiil.agynah(13)),
                new BigInteger(iodiio.agynar("", 58676), iodiil.agynah(13)),
                new BigInteger(iodiio.agynar("", 58582), iodiil.agynah(13)),
                iodiil.agynah(0) != 0);
        }
    }
}
