/*
 * Throws a licensing exception while a static flag is true; LoadTamperFlag sets that flag when
 * tlqbmv.cxgscu(0) returns nonzero.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class TamperGuard
    {
        private static bool tamperFlagSet;
        public static void EnsureUntampered()
        {
            if ((tamperFlagSet != false))
            {
                EvtaLiaware.Licenses.Exceptions.LicensingException.Throw(tlqbmy.cxgscu("", 58543));
            }

        }

        internal static void LoadTamperFlag()
        {
            tamperFlagSet = (tlqbmv.cxgscu(0) != 0);
        }

        /// <summary>
        /// Runs tlqbmw.cxgscu() once, before the first access to any member of this type.
        /// </summary>
        static TamperGuard()
        {
            tlqbmw.cxgscu();
        }
    }
}
