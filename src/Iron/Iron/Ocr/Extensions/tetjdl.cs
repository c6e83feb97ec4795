/*
 * Public entry of the bool chain. It starts from a looked-up seed, returns the chain's answer, and
 * turns any exception into a LicensingException for the given product.
 */
namespace Iron.Ocr.Extensions
{
    static class tetjdl
    {
        public static bool ftslvn(string licenseKey, tetiug product)
        {
            try
            {
                ulong seed = (ulong)tetjmj.ahrtge(1052);
                return tetjdm.arcesd(seed, licenseKey, product);
            }
            catch (System.Exception ex)
            {
                // A null message becomes an empty string, and the text is trimmed before it is
                // wrapped.
                throw new EvtaLiaware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
}
