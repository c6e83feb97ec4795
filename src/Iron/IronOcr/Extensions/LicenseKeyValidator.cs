namespace IronOcr.Extensions
{
    using EvtaLiaware.Licenses.Exceptions;

    /// <summary>
    /// Entry point that starts the range-check chain with a fixed seed and turns any exception from
    /// it into a LicensingException.
    /// </summary>
    internal static class LicenseKeyValidator
    {
        public static bool Validate(string licenseKey, string productName, System.Reflection.Assembly assembly)
        {
            try
            {
                // Only the seed and licenseKey enter the chain; productName and assembly are not
                // used on this path. An int from bpeusp.vskuhm that is negative becomes a large
                // ulong when cast.
                return KeyRangeCheck1.Verify((ulong)bpeusp.vskuhm(2813), licenseKey);
            }
            catch (System.Exception ex)
            {
                string errorMessage = ex.Message;
                // Falls back to an empty string so that Trim cannot fail on a null message.
                if (errorMessage == null)
                {
                    errorMessage = "";
                }
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(errorMessage.Trim());
                // Runs only if LicensingException.Throw returns instead of throwing; the method
                // then still ends with an exception.
                throw new System.Exception(bpeuss.vskuhw("", 62182));
            }
        }
    }
}
