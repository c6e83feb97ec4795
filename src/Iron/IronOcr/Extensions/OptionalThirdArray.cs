/*
 * Holds two required bpesmt items and an optional third; ytwncn places the first two in a bpeslc
 * array and wraps it in a bpesnt. The third item is appended through bpeslc.aedccf, as its own
 * small array, only when it is not null.
 */
using System;

namespace IronOcr.Extensions
{
	sealed class OptionalThirdArray : bpeslb
	{
        private bpesmt firstItem;
        private bpesmt secondItem;
        private bpesmt thirdItem;
        /// <summary>
        /// The two-argument form passes a null third item, so ytwncn builds its result from the
        /// first two alone.
        /// </summary>
        public OptionalThirdArray(bpesmt first, bpesmt second) : this(first, second, (bpesmt)null)
        {
            
        }
        public OptionalThirdArray(bpesmt first, bpesmt second, bpesmt third)
        {
            // A null first or second argument throws ArgumentNullException before any field is
            // set, with the parameter name taken from bpespg.pyapmn.
            if (first == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57939), bpeusp.vskuhm(2189)));
            if (second == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60948), bpeusp.vskuhm(2190)));
            this.firstItem = first;
            this.secondItem = second;
            this.thirdItem = third;
        }
        public override bpeslg ytwncn()
        {
            bpeslb[] items = new bpeslb[bpeusp.vskuhm(3)];
            items[bpeusp.vskuhm(2)] = firstItem;
            items[bpeusp.vskuhm(0)] = secondItem;
            bpeslc array = new bpeslc(items);
            // When the third item is null, the bpeslc keeps only what its constructor received.
            if (thirdItem != null)
            {
                bpeslb[] extra = new bpeslb[bpeusp.vskuhm(0)];
                extra[bpeusp.vskuhm(2)] = thirdItem;
                array.aedccf(extra);
            }
            return new bpesnt(array);
        }
    }
}
