/*
 * Returns, from ytwncn, a new bpesnt wrapping a bpeslb array that holds the six stored bpesmq
 * values.
 */
namespace IronOcr.Extensions
{
	sealed class SixValueArray : bpeslb
	{
        internal readonly bpesmq thirdValue;
        internal readonly bpesmq fourthValue;
        internal readonly bpesmq firstValue;
        internal readonly bpesmq secondValue;
        internal readonly bpesmq fifthValue;
        internal readonly bpesmq sixthValue;
        public override bpeslg ytwncn()
        {
            // The array length and every slot index come from bpeusp.vskuhm, and each value's slot
            // follows its field name, not the order the fields are declared in.
            bpeslb[] items = new bpeslb[bpeusp.vskuhm(1)];
            items[bpeusp.vskuhm(2)] = firstValue;
            items[bpeusp.vskuhm(0)] = secondValue;
            items[bpeusp.vskuhm(3)] = thirdValue;
            items[bpeusp.vskuhm(4)] = fourthValue;
            items[bpeusp.vskuhm(5)] = fifthValue;
            items[bpeusp.vskuhm(6)] = sixthValue;
            return new bpesnt(items);
        }
    }
}
