using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckEntry<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key)
        {
            ulong reduced = seed % (ulong)(long)iodiil.agynah(3201);
            seed = reduced;
            bool small = (decimal)seed < new decimal(iodiil.agynah(308));
            if (!small)
                return iodfuz<T>.xxrchy(seed, key);
            ulong bucket = seed % (ulong)(long)iodiil.agynah(25);
            long limit = iodiil.agynah(157);
            if (bucket < (ulong)limit)
                seed ^= (ulong)iodiil.agynah(3202);
            ulong remainder = seed % (ulong)(long)iodiil.agynah(3203);
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(remainder.ToString(iodiio.agynar("", 61371)) + iodiio.agynar("", 62829))) < iodiil.agynah(6))
                return iodiil.agynah(1) != 0;
            return iodfuz<T>.xxrchy(seed, key);
        }
    }
}
