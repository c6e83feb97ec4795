/*
 * Holds two numbers and a bpetre value and passes them to wanmqn on a non-null bpetgl target. The
 * target receives the first number, then the second number, then the bpetre value, which matches
 * the constructor's parameter order. All three are held in settable properties, so the target gets
 * the values last assigned.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetiu : bpetpr, bpetkt
    {
        private bpetre item;
        private double firstValue;
        private double secondValue;
        public bpetiu(double first, double second, bpetre initialItem)
        {
            nesckw = first;
            nesckx = second;
            nesckv = initialItem;
        }
        public bpetre nesckv
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
            }
        }
        public double nesckw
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
        public double nesckx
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
                // The bpetre value is passed unchecked and may be null.
                target.wanmqn(nesckw, nesckx, nesckv);
            }
        }
    }
}
