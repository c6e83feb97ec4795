/*
 * Holds eight values of type tlpzab, named after the parts of an RSA private key, and converts
 * them to and from a tlpzev sequence. One constructor takes the values directly. The other reads
 * each value from a fixed slot of the sequence after checking a separate slot. yodyof writes each
 * value back to the slot it was read from, using the same tlqbmv.cxgscu argument, so reading a
 * sequence and writing it again keeps every value in the same position.
 */
using System;
using System.Management;
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpzig : tlpzel
    {
        /// <summary>
        /// All eight fields are readonly and every constructor assigns each of them. The getters
        /// pstdxn to pstdxu return them unchanged.
        /// </summary>
        private readonly tlpzab modulus;

        private readonly tlpzab publicExponent;

        private readonly tlpzab privateExponent;

        private readonly tlpzab prime1;

        private readonly tlpzab prime2;

        private readonly tlpzab exponent1;

        private readonly tlpzab exponent2;

        private readonly tlpzab coefficient;

        /// <summary>
        /// Stores the given values as they are, with no check for null or for whether they agree
        /// with each other.
        /// </summary>
        public tlpzig(tlpzab modulus, tlpzab publicExponent, tlpzab privateExponent, tlpzab prime1, tlpzab prime2, tlpzab exponent1, tlpzab exponent2, tlpzab coefficient)
        {
            this.modulus = modulus;
            this.publicExponent = publicExponent;
            this.privateExponent = privateExponent;
            this.prime1 = prime1;
            this.prime2 = prime2;
            this.exponent1 = exponent1;
            this.exponent2 = exponent2;
            this.coefficient = coefficient;
        }

        public tlpzig(tlpzev sequence)
        {
            // The element in slot tlqbmv.cxgscu(1) is not kept as a field. Its wvflmc value,
            // compared with zero, picks tlqbmv.cxgscu(0) or tlqbmv.cxgscu(1), and the constructor
            // throws ArgumentException when the picked value equals 0.
            int versionIsZero = ((((tlpzga)(sequence)[tlqbmv.cxgscu(1)]).yhuxwd.wvflmc) == 0) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1);
            if (versionIsZero == 0)
            {
                throw new System.ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("ᔮᔫᔶᔷᔾᕹᔯᔼᔫᔪᔰᔶᔷᕹᔿᔶᔫᕹᔋᔊᔘᕹᔩᔫᔰᔯᔸᔭᔼᕹᔲᔼᔠ", (58978)), tlqbmv.cxgscu(2118)));
            }
            // Each slot is cast to tlpzga, so an element of any other type makes the cast throw
            // InvalidCastException instead of the ArgumentException above.
            modulus = ((tlpzga)(sequence)[tlqbmv.cxgscu(0)]).yhuxwd;
            privateExponent = ((tlpzga)(sequence)[tlqbmv.cxgscu(5)]).yhuxwd;
            prime2 = ((tlpzga)(sequence)[tlqbmv.cxgscu(32)]).yhuxwd;
            exponent2 = ((tlpzga)(sequence)[tlqbmv.cxgscu(31)]).yhuxwd;
            exponent1 = ((tlpzga)(sequence)[tlqbmv.cxgscu(17)]).yhuxwd;
            coefficient = ((tlpzga)(sequence)[tlqbmv.cxgscu(77)]).yhuxwd;
            prime1 = ((tlpzga)(sequence)[tlqbmv.cxgscu(18)]).yhuxwd;
            publicExponent = ((tlpzga)(sequence)[tlqbmv.cxgscu(20)]).yhuxwd;
        }

        public tlpzab pstdxn
        {
            get
            {
                return modulus;
            }
        }

        public tlpzab pstdxo
        {
            get
            {
                return publicExponent;
            }
        }

        public tlpzab pstdxp
        {
            get
            {
                return privateExponent;
            }
        }

        public tlpzab pstdxq
        {
            get
            {
                return prime1;
            }
        }

        public tlpzab pstdxr
        {
            get
            {
                return prime2;
            }
        }

        public tlpzab pstdxs
        {
            get
            {
                return exponent1;
            }
        }

        public tlpzab pstdxt
        {
            get
            {
                return exponent2;
            }
        }

        public tlpzab pstdxu
        {
            get
            {
                return coefficient;
            }
        }

        /// <summary>
        /// Each getter's value goes into the slot the sequence constructor reads it from. The
        /// inspected slot gets a new tlpzga built from tlqbmv.cxgscu(1).
        /// </summary>
        public override tlpzeq yodyof()
        {
            tlpzel[] a = new tlpzel[tlqbmv.cxgscu(78)];
            a[tlqbmv.cxgscu(1)] = new tlpzga(tlqbmv.cxgscu(1));
            a[tlqbmv.cxgscu(0)] = new tlpzga(pstdxn);
            a[tlqbmv.cxgscu(20)] = new tlpzga(pstdxo);
            a[tlqbmv.cxgscu(5)] = new tlpzga(pstdxp);
            a[tlqbmv.cxgscu(18)] = new tlpzga(pstdxq);
            a[tlqbmv.cxgscu(32)] = new tlpzga(pstdxr);
            a[tlqbmv.cxgscu(17)] = new tlpzga(pstdxs);
            a[tlqbmv.cxgscu(31)] = new tlpzga(pstdxt);
            a[tlqbmv.cxgscu(77)] = new tlpzga(pstdxu);
            return new tlpzhd(a);
        }
    }
}
