/*
 * Gates callers on a static flag: EnsureLicensed throws a licensing exception while isBlocked is
 * set and returns otherwise.
 */
namespace IronOcr.Extensions {
    using System.Runtime.CompilerServices;

    internal sealed class PrimaryLicenseGate
    {
        /// <summary>
        /// Defaults to false, so EnsureLicensed passes until RefreshState sets it.
        /// </summary>
        private static bool isBlocked;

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
                    EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(safrrf.hkaley("", 0xe8d2));
                    break;

                default:
                    return;
            }
        }

        private static void RefreshState()
        {
            // Any nonzero result from safrrc.hkaley(0) blocks later checks.
            isBlocked = safrrc.hkaley(0) != 0;
        }
    }
}
