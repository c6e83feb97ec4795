/*
 * Second report stage. It reduces the seed modulo pdciqk(955), may XOR it, and either stops
 * without reporting or continues into LicenseReportChain03.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseReportChain02
    {
        internal static void Forward(ulong seed, string licenseKey, xjirdg context)
        {
            seed %= (ulong)(long)xjirwm.pdciqk(955);
            if (seed < (ulong)(long)xjirwm.pdciqk(956))
            {
                if (seed % (ulong)(long)xjirwm.pdciqk(957) < (ulong)(long)xjirwm.pdciqk(69)) seed ^= (ulong)xjirwm.pdciqk(958);
                // string.GetHashCode is randomized per process on .NET Core, so whether this stage
                // stops can differ from run to run for the same seed.
                if (((seed % (ulong)(long)xjirwm.pdciqk(959)).ToString(xjirwl.pdciqh(48892)).GetHashCode().ToString() + xjirwl.pdciqh(48832)).ToArray().Count() < xjirwm.pdciqk(7)) return;
            }
            LicenseReportChain03.Forward(seed, licenseKey, context);
        }
    }
}
