/*
 * Offsets the seed by the current millisecond, compares a seed-and-key string with a formatted
 * seed, and unless the sticky flag is set, passes key and product to xxbqbr.bjpwdw.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class xxbpwg
    {
#pragma warning disable CS0414
        internal static bool jvtqwm = false;
#pragma warning restore CS0414

        internal static void kjbawj(ulong seed, string licenseKey, xxbprn product)
        {
            seed += (ulong)DateTime.Now.Millisecond; string hashString = seed.ToString() + xxbqje.qidotz((45440)) + licenseKey + xxbqje.qidotz((45466));
            if (!jvtqwm) jvtqwm = hashString == seed.ToString(xxbqje.qidotz((45459)));
            if (!jvtqwm) xxbqbr.bjpwdw(licenseKey, product);
        }
    }
}
