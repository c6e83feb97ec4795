/*
 * Holds two boolean switches, egcexw and egcexx, with no validation. Both are initialised from
 * bpeusp.vskuhm(0), so they start equal.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpesco
    {
        private bool firstFlag = default(bool);
        private bool secondFlag = default(bool);
        public bool egcexw { get => this.firstFlag; set => this.firstFlag = value; }

        public bool egcexx { get => this.secondFlag; set => this.secondFlag = value; }

        public bpesco()
        {
            this.egcexw = bpeusp.vskuhm(0) != 0;
            this.egcexx = bpeusp.vskuhm(0) != 0;
        }
    }
}
