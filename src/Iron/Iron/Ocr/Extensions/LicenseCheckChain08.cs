/*
 * Eighth check stage. It keeps the shared pattern of reducing, optionally XORing and testing the
 * length, and when it does not stop it continues with LicenseCheckChain09.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseCheckChain08
    {
        internal static bool Check(ulong seed, string licenseKey, xjirdg context)
        {
            // Each stage reduces the seed it receives. The value entering a stage is therefore the
            // result of every earlier reduction and XOR.
            seed %= (ulong)(long)xjirwm.pdciqk(1034);
            if ((decimal)seed < new decimal(xjirwm.pdciqk(68)))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(223) < (ulong)(long)xjirwm.pdciqk(466)) seed ^= (ulong)xjirwm.pdciqk(1035);
                if (((seed % (ulong)(long)xjirwm.pdciqk(1036)).ToString(xjirwl.pdciqh(48167)) + xjirwl.pdciqh(48171)).ToArray().Count() < xjirwm.pdciqk(7)) return xjirwm.pdciqk(0)
!= 0;
            }
            return LicenseCheckChain09.Check(seed, licenseKey, context);
        }
    }
}
