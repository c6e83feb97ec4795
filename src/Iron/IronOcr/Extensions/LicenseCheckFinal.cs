using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckFinal<T> where T : iodftd, new()
    {
        internal static bool matched;

        internal static bool Check(ulong seed, string key, string product, System.Reflection.Assembly assembly, out string message)
        {
            long stamp = (long)seed + System.DateTime.Now.Millisecond;
            seed = (ulong)stamp;
            string[] parts = new string[iodiil.agynah(4)];
            parts[iodiil.agynah(1)] = seed.ToString();
            parts[iodiil.agynah(0)] = iodiio.agynar("", 60979);
            parts[iodiil.agynah(11)] = key;
            parts[iodiil.agynah(6)] = product;
            parts[iodiil.agynah(8)] = iodiio.agynar("", 61675);
            string signature = string.Concat(parts);
            if (!LicenseCheckFinal<T>.matched)
                LicenseCheckFinal<T>.matched = signature == seed.ToString(iodiio.agynar("", 63086));
            if (LicenseCheckFinal<T>.matched)
            {
                message = string.Concat(product, iodiio.agynar("", 57874));
                return iodiil.agynah(0) != 0;
            }
            return iodfyp<T>.bleqdy(key, product, assembly, out message);
        }
    }
}
