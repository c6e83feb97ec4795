/*
 * Version factory whose two overrides each return a fixed ueuctb.gpdtli string; it holds no state.
 */
using EvtaLiaware.Deployment;

#nullable enable

namespace Iron.Ocr.Extensions
{
    internal class ueucqc : BaseVersionFactory
    {
        public override string uwikti() => ueuctb.gpdtli(92259);
        public override string uwiktj() => ueuctb.gpdtli(92236);
        public ueucqc()
		{
		}
    }
}
