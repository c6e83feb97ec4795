/*
 * EnsureLicensed throws a licensing exception while a static flag is true, and InitializeFlag sets
 * that flag to whether ugszaq.ydkbom(22680) returns nonzero.
 */
namespace IronOcr.Extensions
{
    internal sealed class FeatureLicenseCheck
    {
        public static void EnsureLicensed()
        {
            if (FeatureLicenseCheck.licenseFlag)
            {
                global::EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(ugszat.ydkbow("-", 59899));
            }
        }

        private static void InitializeFlag()
        {
            FeatureLicenseCheck.licenseFlag = (ugszaq.ydkbom(22680) != (sbyte)0);
        }

        /// <summary>
        /// Starts false, so EnsureLicensed does not throw until InitializeFlag has set it.
        /// </summary>
        private static bool licenseFlag;
    }
}
