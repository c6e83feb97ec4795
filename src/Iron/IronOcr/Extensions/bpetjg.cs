/*
 * Groups bpetpv items and applies them in list order to one bpetgl target. The sequence is
 * bracketed by wanmrv before the first item and wanmrg after the last, so an empty group still
 * makes that pair of calls. The items are copied into a new list at construction, so later changes
 * to the caller's array or sequence have no effect.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetjg : bpetpr, bpetkt
    {
        private readonly System.Collections.Generic.List<bpetpv> children;
        public bpetjg(params bpetpv[] items)
        {
            children = new System.Collections.Generic.List<bpetpv>(items);
        }
        public bpetjg(System.Collections.Generic.IEnumerable<bpetpv> items)
        {
            children = new System.Collections.Generic.List<bpetpv>(items);
        }
        public System.Collections.Generic.IEnumerable<bpetpv> eidpiq
        {
            get
            {
                return children;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                target.wanmrv();
                using (System.Collections.Generic.List<bpetpv>.Enumerator enumerator = children.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        // Every item must implement bpetkt, or this cast throws
                        // InvalidCastException; a null item passes the cast and then throws on the
                        // call.
                        bpetkt child = (bpetkt)enumerator.Current;
                        child.ywoepl(target);
                    }
                }
                target.wanmrg();
            }
        }
    }
}
