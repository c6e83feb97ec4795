/*
 * Holds four numbers and passes them to wanmra on a non-null bpetgl target in constructor order.
 * The property names do not follow that order. The first and second values are brmrbk and brmrbl,
 * and the third and fourth are brmrbi and brmrbj.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetjf : bpetpr, bpetkt
    {
        private double thirdValue;
        private double fourthValue;
        private double firstValue;
        private double secondValue;
        public bpetjf(double first, double second, double third, double fourth)
        {
            brmrbk = first;
            brmrbl = second;
            brmrbi = third;
            brmrbj = fourth;
        }
        public double brmrbi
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
        public double brmrbj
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
        public double brmrbk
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
        public double brmrbl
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
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                // Uses the k, l, i, j order to match the constructor. All four are doubles, so a
                // swapped argument would compile and silently exchange values.
                target.wanmra(brmrbk, brmrbl, brmrbi, brmrbj);
            }
        }
    }
}
