/*
 * Guards callers with a static blocked flag: EnsureLicensed throws a LicensingException once the
 * flag is set, and the internal RefreshLicenseState sets it from iodiil.agynah(0).
 */
using System.Runtime.CompilerServices;

 using EvtaLiaware.Licenses.Exceptions;

namespace IronOcr.Extensions
{
    internal sealed class SecondaryLicenseGuard
    {
        private static bool licenseBlocked;

        static SecondaryLicenseGuard()
        {
            // Runs once, before any member of this class is first used, so iodiim.agynap runs
            // before the first EnsureLicensed or RefreshLicenseState call.
            iodiim.agynap();
        }

        public static void EnsureLicensed()
        {
            if (!licenseBlocked)
            {
                return;
            }
            LicensingException.Throw(iodiio.agynar("", 58029));
        }

        internal static void RefreshLicenseState()
        {
            // A nonzero result blocks; the flag is false until this runs.
            licenseBlocked = iodiil.agynah(0) != 0;
        }
    }
}
