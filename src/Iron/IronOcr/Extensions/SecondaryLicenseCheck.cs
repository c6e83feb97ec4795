/*
 * InitializeFlag stores whether ugszaq.ydkbom(37182) is nonzero, and EnsureLicensed throws
 * LicensingException while that stored flag is true.
 */
using EvtaLiaware.Licenses.Exceptions;

namespace IronOcr.Extensions
{
    internal sealed class SecondaryLicenseCheck
    {
        /// <summary>
        /// Runs ugszar.ydkbou once, before the first call to either static method.
        /// </summary>
        static SecondaryLicenseCheck()
        {
            ugszar.ydkbou();
        }

        public static void EnsureLicensed()
        {
            if (SecondaryLicenseCheck.licenseFlag)
            {
                LicensingException.Throw(ugszat.ydkbow(",", 62644));
            }
        }

        internal static void InitializeFlag()
        {
            SecondaryLicenseCheck.licenseFlag = (ugszaq.ydkbom(37182) != (sbyte)0);
        }

        /// <summary>
        /// Starts false, so EnsureLicensed cannot throw before InitializeFlag runs.
        /// </summary>
        private static bool licenseFlag;
    }
}
