/*
 * Holds six numbers and passes them to wanmqq on a non-null bpetgl target in constructor order.
 * The property names do not follow the field declaration order. The first five arguments go to
 * xbpoga through xbpoge, and the sixth goes to xbpofz. Although xbpofz is declared first and sorts
 * first by name, it is still passed last.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetix : bpetpr, bpetkt
    {
        /// <summary>
        /// Backs xbpofz, the sixth constructor argument.
        /// </summary>
        private double sixthValue;
        private double firstValue;
        private double secondValue;
        private double thirdValue;
        private double fourthValue;
        private double fifthValue;
        public bpetix(double first, double second, double third, double fourth, double fifth, double sixth)
        {
            xbpoga = first;
            xbpogb = second;
            xbpogc = third;
            xbpogd = fourth;
            xbpoge = fifth;
            // The sixth value is stored in xbpofz, not in a name that follows xbpoge.
            xbpofz = sixth;
        }
        public double xbpofz
        {
            get
            {
                return sixthValue;
            }
            set
            {
                sixthValue = value;
            }
        }
        public double xbpoga
        {
            get
            {
                return firstValue;
            }
            set
            {
                firstValue = value;
            }
        }
        public double xbpogb
        {
            get
            {
                return secondValue;
            }
            set
            {
                secondValue = value;
            }
        }
        public double xbpogc
        {
            get
            {
                return thirdValue;
            }
            set
            {
                thirdValue = value;
            }
        }
        public double xbpogd
        {
            get
            {
                return fourthValue;
            }
            set
            {
                fourthValue = value;
            }
        }
        public double xbpoge
        {
            get
            {
                return fifthValue;
            }
            set
            {
                fifthValue = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                // Must keep the constructor's order. All six values are doubles, so any swap would
                // still compile and would silently exchange values.
                target.wanmqq(xbpoga, xbpogb, xbpogc, xbpogd, xbpoge, xbpofz);
            }
        }
    }
}
