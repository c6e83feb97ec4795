/*
 * Holds three doubles fixed at construction and exposed read-only through iecsrk, iecsrl and
 * iecsrm, in argument order.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlqahs : tlqarn
    {
        private readonly double firstValue;
        private readonly double secondValue;
        private readonly double thirdValue;
        /// <summary>
        /// Each of the three values comes from its own tlqbmv.rea(3) call.
        /// </summary>
        internal tlqahs() : this(tlqbmv.rea(3), tlqbmv.rea(3), tlqbmv.rea(3))
        {
        }
        internal tlqahs(double first, double second, double third)
        {
            firstValue = first;
            secondValue = second;
            thirdValue = third;
        }
        public double iecsrk
        {
            get
            {
                return firstValue;
            }
        }
        public double iecsrl
        {
            get
            {
                return secondValue;
            }
        }
        public double iecsrm
        {
            get
            {
                return thirdValue;
            }
        }
    }
}
