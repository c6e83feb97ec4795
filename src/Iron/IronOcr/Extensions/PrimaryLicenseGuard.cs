 /*
  * Holds a static blocked flag that EnsureLicensed checks, throwing a LicensingException when it
  * is set. The flag starts false, so calls pass until RefreshLicenseState sets it from
  * iodiil.agynah(0).
  */
 using System.Reflection.Emit;

namespace IronOcr.Extensions
{
    internal sealed class PrimaryLicenseGuard
    {
        private static bool licenseBlocked;

        public static void EnsureLicensed()
        {
            if (!licenseBlocked)
            {
                return;
            }
            EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(iodiio.agynar("", 59073));
        }

        private static void RefreshLicenseState()
        {
            // Any nonzero result blocks later calls; zero lets them through.
            licenseBlocked = iodiil.agynah(0) != 0;
        }
    }
}
