/*
 * Final key-check step. It adds the current millisecond to the seed, may set a process-wide flag
 * that forces a true result, and otherwise returns the verdict of ueucje.bgxjxw for the key and
 * product.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyCheckStep7
    {
        /// <summary>
        /// Static and never reset in this code, so once it is true, every later call in the process
        /// returns true without consulting ueucje.bgxjxw.
        /// </summary>
        internal static bool matched = false;
        internal static bool Check(ulong seed, string licenseKey, ueubza product)
        {
            seed += (UInt64)DateTime.Now.Millisecond;
            string text = seed.ToString() + String.Format(ueuctb.gpdtli(60212), licenseKey, seed.GetHashCode());
            if (!matched)
                matched = text == seed.ToString(ueuctb.gpdtli(60166));
            if (matched)
            {
                string formatted = String.Format(ueuctb.gpdtli(60172), seed.GetHashCode());
                formatted.Substring(ueuctc.gpdtll(0), formatted.Length - ueuctc.gpdtll(1));
                return ueuctc.gpdtll(1) != 0;
            }
            else
                return ueucje.bgxjxw(licenseKey, product);
        }
    }
}
