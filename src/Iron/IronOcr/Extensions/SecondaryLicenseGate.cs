/*
 * EnsureLicensed throws a licensing exception while the static isBlocked flag is set; the internal
 * RefreshState recomputes that flag from safrrc.hkaley(0).
 */
namespace IronOcr.Extensions {
    using System.Runtime.CompilerServices;

    internal sealed class SecondaryLicenseGate
    {
        private static bool isBlocked;

        static SecondaryLicenseGate()
        {
            // Because this is an explicit static constructor, safrrd.hkaley runs once, before
            // EnsureLicensed or RefreshState first executes.
            safrrd.hkaley();
        }

        public static void EnsureLicensed()
        {
            int num = 0;
            if (!isBlocked)
            {
                num = 1;
            }
            switch (num)
            {
                case 0:
                    EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(safrrf.hkaley("", 0xe0a1));
                    break;

                default:
                    return;
            }
        }

        internal static void RefreshState()
        {
            isBlocked = safrrc.hkaley(0) != 0;
        }
    }
}
