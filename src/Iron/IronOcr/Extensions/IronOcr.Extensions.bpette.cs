/*
 * Extension on bpetts that forwards the item to source.bbgfyo.cxgqgk or returns a bpetxf made from
 * a fixed constant.
 */
using System;
using System.Reflection.Emit;

namespace IronOcr.Extensions
{
    static class bpette
    {
        public static bpetxf rujmop(this bpetts source, bpetqh item)
        {
            String argumentName = bpeuss.vskuhw("", 58283);
            bpetxx.lyhffx(argumentName, source);
            if (item == null)
                return new bpetxf(bpeusp.vskuhp(91));
            if (source.bbgfyo.mwkuru != null)
                return source.bbgfyo.cxgqgk(item);
            // Reached only with mwkuru null; both fields matching the constant yields the same
            // result as a null item.
            if (source.bbgfyo.mwkurv == bpeusp.vskuhp(10) && source.bbgfyo.mwkurw == bpeusp.vskuhp(10))
                return new bpetxf(bpeusp.vskuhp(91));
            return source.bbgfyo.cxgqgk(item);
        }
    }
}
