/*
 * Overrides both factory strings with values read through sdruhm.aaxlid under keys unique to this
 * class.
 */
namespace Iron.Ocr.Extensions
{
    internal class NativeAssetLocatorV12 : EvtaLiaware.Deployment.BaseVersionFactory
    {
        public override string rfolsp()
        {
            return sdruhm.aaxlid(26425);
        }

        public override string rfolsq()
        {
            return sdruhm.aaxlid(24793);
        }
    }
}
