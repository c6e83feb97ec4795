/*
 * Performs the same agreement-then-derive sequence as its sibling, on top of the iodelr base
 * class. The base result is turned into bytes of a fixed length and passed to the stored
 * derivation object together with the algorithm identifier and key size. The requested output is
 * read back and wrapped as a BigInteger. Initialization and output share one derivation instance.
 */
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Utilities.IO.Pem;
using iodelp.udhwbu.hgdnfu;
using IronOcr.Enums;
using IronOcr.Internal;

namespace IronOcr.Extensions
{
    internal sealed class iodels : iodelr
    {
        private readonly string algorithm;

        private readonly ioddrf derivation;

        /// <summary>
        /// The constructor rejects a null algorithm or derivation before storing either one, so
        /// both fields are always set afterwards.
        /// </summary>
        public iodels(string algorithm, ioddrf derivation)
        {
            if (algorithm == null)
            {
                throw new System.ArgumentNullException(iodiio.agynar("", 60196));
            }
            if (derivation == null)
            {
                throw new System.ArgumentNullException(iodiio.agynar("", 61535));
            }
            this.algorithm = algorithm;
            this.derivation = derivation;
        }

        public override Org.BouncyCastle.Math.BigInteger yhoiuy(ioddrd bgfy)
        {
            Org.BouncyCastle.Math.BigInteger agreement = base.yhoiuy(bgfy);
            // The algorithm name fixes the key size, which is used twice: once in the parameters
            // and once to size keyBytes.
            int keySize = ioddhs.jxjnxi(algorithm);
            iodemc parameters = new iodemc(new iodewc(algorithm), keySize, ToFixedLengthBytes(agreement));
            // This call must run before wntrhh, since it supplies the agreement that the output is
            // derived from.
            derivation.wntrhg(parameters);
            byte[] keyBytes = new byte[keySize / iodiil.agynah(9)];
            // The output is written into keyBytes starting at the offset given by the second
            // argument.
            derivation.wntrhh(keyBytes, iodiil.agynah(1), keyBytes.Length);
            return new Org.BouncyCastle.Math.BigInteger(iodiil.agynah(0), keyBytes);
        }

        private byte[] ToFixedLengthBytes(Org.BouncyCastle.Math.BigInteger value)
        {
            // The byte length comes from a field in nawsyr, not from the field the sibling class
            // uses.
            int length = iodext.karope(nawsyr.udhwbu.vdosxu.sqmbed);
            return iodext.karopf(value, length);
        }
    }
}
