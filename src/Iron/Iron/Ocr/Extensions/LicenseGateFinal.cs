/*
 * Last license gate: offsets the seed by the current millisecond, compares two string forms of it,
 * and either answers from a static latch or delegates to vjrtsa.oyaubd.
 */
using System;
using EvtaLiaware;
using IronOcr;
using IronOcr.Languages;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseGateFinal
    {
         /// <summary>
         /// Static, so once set true it stays true for every later call in the process; nothing
         /// here resets it.
         /// </summary>
         internal static bool alreadyValidated;
        internal static bool Evaluate(ulong seed, string licenseKey, vjrthw product)
        {
            seed = seed + (ulong)DateTime.Now.Millisecond;
            var combined = seed.ToString() + string.Format(vjruao.xybvff(46566), licenseKey, seed.GetHashCode());
            if (!alreadyValidated) alreadyValidated = (combined == seed.ToString(vjruao.xybvff(45583)));
            if (alreadyValidated)
            {
                var formatted = string.Format(vjruao.xybvff(45581), seed.GetHashCode());
                formatted.Substring(vjruap.xybvfi(0), formatted.Length - vjruap.xybvfi(1));
                return vjruap.xybvfi(1) != 0;
            }
            return vjrtsa.oyaubd(licenseKey, product);
        }
    }
}
