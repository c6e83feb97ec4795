/*
 * Blocks callers with a licensing exception whenever a static flag has been set.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class LicenseGate
    {
        private static bool licenseFlagSet;
        public static void EnsureLicensed()
        {
            if ((licenseFlagSet != false))
            {
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(tlqbmy.cxgscu("", 63224));
            }

        }

        private static void LoadLicenseFlag()
        {
            // Any nonzero result sets the flag; until this runs, the flag keeps its default of
            // false and the check passes.
            licenseFlagSet = (tlqbmv.cxgscu(0) != 0);
        }
    }
}
