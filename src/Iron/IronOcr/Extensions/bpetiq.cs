/*
 * Holds four numbers and passes them, in constructor order, to wanmqj on a bpetgl target when
 * applied through bpetkt. The constructor writes through the public properties, so the values can
 * be changed afterwards and the target receives whatever was last assigned. A null target makes
 * the call do nothing.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetiq : bpetpr, bpetkt
    {
        private double firstValue;
        private double secondValue;
        private double thirdValue;
        private double fourthValue;
        public bpetiq(double first, double second, double third, double fourth)


        {
            cskaxi = first;
            cskaxj = second;
            cskaxk = third;
            cskaxl = fourth;
        }
        public double cskaxi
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
        public double cskaxj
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
        public double cskaxk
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
        public double cskaxl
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
        /// <summary>
        /// Explicit interface implementation, so it can be called only through a bpetkt reference;
        /// it reads the properties at call time rather than keeping the constructor arguments.
        /// </summary>
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                target.wanmqj(cskaxi, cskaxj, cskaxk, cskaxl);
            }
        }
    }
}
