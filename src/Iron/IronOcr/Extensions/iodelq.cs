/*
 * Turns the value returned by the base class's yhoiuy into derived key bytes. The agreement is
 * converted to bytes of a fixed length, then combined with the algorithm name and that algorithm's
 * key size into parameters for the stored derivation object. The derived bytes come back as a
 * BigInteger. Each call reinitializes the shared derivation object before reading output from it.
 */
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Utilities.IO.Pem;
using iodelp.udhwbu.hgdnfu;
using IronOcr.Enums;
using IronOcr.Internal;

namespace IronOcr.Extensions
{
    internal sealed class iodelq : iodelo
    {
        private readonly string algorithm;

        private readonly ioddrf derivation;

        /// <summary>
        /// Both arguments are required. A null throws before any field is assigned, so an instance
        /// never holds a null algorithm or derivation.
        /// </summary>
        public iodelq(string algorithm, ioddrf derivation)
        {
            if (algorithm == null)
            {
                throw new System.ArgumentNullException(iodiio.agynar("", 61723));
            }
            if (derivation == null)
            {
                throw new System.ArgumentNullException(iodiio.agynar("", 58401));
            }
            this.algorithm = algorithm;
            this.derivation = derivation;
        }

        public override Org.BouncyCastle.Math.BigInteger yhoiuy(ioddrd bgfw)
        {
            Org.BouncyCastle.Math.BigInteger agreement = base.yhoiuy(bgfw);
            // The key size depends only on the algorithm name. It feeds both the derivation
            // parameters and the output buffer length below.
            int keySize = ioddhs.jxjnxi(algorithm);
            iodemc parameters = new iodemc(new iodewc(algorithm), keySize, ToFixedLengthBytes(agreement));
            // Initialization has to come before the output call below, because the parameters
            // carry this call's agreement bytes.
            derivation.wntrhg(parameters);
            // Integer division sets the output length, so any remainder of keySize is dropped.
            byte[] keyBytes = new byte[keySize / iodiil.agynah(9)];
            derivation.wntrhh(keyBytes, iodiil.agynah(1), keyBytes.Length);
            return new Org.BouncyCastle.Math.BigInteger(iodiil.agynah(0), keyBytes);
        }

        private byte[] ToFixedLengthBytes(Org.BouncyCastle.Math.BigInteger value)
        {
            // The length comes from a constant field, not from the value being converted.
            int length = iodext.karope(pvbjou.vdosxu.sqmbed);
            return iodext.karopf(value, length);
        }
    }
}
