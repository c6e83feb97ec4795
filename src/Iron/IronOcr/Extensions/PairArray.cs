/*
 * Places a stored bpeslh item and a bpesmt item into a new bpeslb array and returns it wrapped in
 * a bpesnt.
 */
namespace IronOcr.Extensions
{
	sealed class PairArray : bpeslb
	{
        private readonly bpeslh firstItem;
        private readonly bpesmt secondItem;
        public override bpeslg ytwncn()
        {
            bpeslb[] items = new bpeslb[bpeusp.vskuhm(3)];
            items[bpeusp.vskuhm(2)] = firstItem;
            items[bpeusp.vskuhm(0)] = secondItem;
            return new bpesnt(items);
        }
    }
}
