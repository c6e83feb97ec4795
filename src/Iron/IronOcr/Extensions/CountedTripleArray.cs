/*
 * Packs an integer count and three stored bpesmq values into a bpeslb array and returns that array
 * wrapped in a new bpesnt from ytwncn.
 */
namespace IronOcr.Extensions
{
	sealed class CountedTripleArray : bpeslb
	{
        private readonly int count;
        private readonly bpesmq firstValue;
        private readonly bpesmq secondValue;
        private readonly bpesmq thirdValue;
        public override bpeslg ytwncn()
        {
            bpeslb[] items = new bpeslb[bpeusp.vskuhm(5)];
            // The count is wrapped in a fresh bpesmq on each call, so it is stored as the same
            // item type as the three values.
            items[bpeusp.vskuhm(2)] = new bpesmq(count);
            items[bpeusp.vskuhm(0)] = firstValue;
            items[bpeusp.vskuhm(3)] = secondValue;
            items[bpeusp.vskuhm(4)] = thirdValue;
            return new bpesnt(items);
        }
    }
}
