/*
 * Returns two strings for the base version factory, both read by numeric key from sdruhm.aaxlid.
 */
namespace Iron.Ocr.Extensions
{
    internal class NativeAssetLocatorV13 : EvtaLiaware.Deployment.BaseVersionFactory
    {
        public override string rfolsp()
        {
            return sdruhm.aaxlid(24801);
        }

        public override string rfolsq()
        {
            return sdruhm.aaxlid(24718);
        }
    }
}
