using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckStage5<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key, string product, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            int hash = 0;
            seed %= (ulong)(long)iodiil.agynah(3170);
            int state = iodiil.agynah(198);
            int step = 3;
            bool verify = false;
            while (!verify)
            {
                step ^= iodiil.agynah(1674);
                bool rekey = false;
                switch (step - 186)
                {
                    case 0:
                        state = iodiil.agynah(198);
                        step = 3;
                        continue;
                    case 1:
                        step = iodiil.agynah(4);
                        continue;
                    case 2:
                        switch (state)
                        {
                            default:
                                step = 4;
                                continue;
                            case 180:
                                if (seed % (ulong)(long)iodiil.agynah(3172) >= (ulong)(long)iodiil.agynah(50))
                                {
                                    verify = true;
                                    continue;
                                }
                                state = 13;
                                rekey = true;
                                break;
                            case 181:
                                if (seed >= (ulong)(long)iodiil.agynah(3171))
                                    return iodfuq<T>.hwiipb(seed, key, product, assembly, out message);
                                state = 14;
                                rekey = true;
                                break;
                            case 182:
                                state = iodiil.agynah(122);
                                rekey = true;
                                break;
                            case 183:
                                seed ^= (ulong)iodiil.agynah(3173);
                                verify = true;
                                continue;
                        }
                        break;
                    case 3:
                        rekey = true;
                        break;
                }
                if (rekey)
                    state ^= iodiil.agynah(2632);
                step = iodiil.agynah(11);
            }

            ulong remainder = seed % (ulong)(long)iodiil.agynah(2836);
            int phase = iodiil.agynah(1);
            while (true)
            {
                phase ^= iodiil.agynah(2820);
                switch (phase)
                {
                    case 184:
                        phase = 1;
                        continue;
                    case 185:
                        hash = remainder.ToString(iodiio.agynar("", 58403)).GetHashCode();
                        phase = 3;
                        continue;
                    case 186:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("", 58027))) < iodiil.agynah(6))
                        {
                            phase = 2;
                            continue;
                        }
                        return iodfuq<T>.hwiipb(seed, key, product, assembly, out message);
                    case 187:
                        message = string.Format(iodiio.agynar("", 60503), seed);
                        phase = iodiil.agynah(4);
                        continue;
                    case 188:
                        return iodiil.agynah(1) != 0;
                }
                phase = iodiil.agynah(1);
            }
        }
    }
}
