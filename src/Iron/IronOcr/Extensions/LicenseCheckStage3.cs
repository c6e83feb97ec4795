using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckStage3<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key, string product, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            int hash = 0;
            seed %= (ulong)(long)iodiil.agynah(3161);
            int state = iodiil.agynah(4);
            int step = iodcmd.koaiqi(109);
            bool verify = false;
            while (!verify)
            {
                step ^= iodiil.agynah(2019);
                bool rekey = false;
                switch (step + 189)
                {
                    case 0:
                        state = iodiil.agynah(4);
                        step = iodcmd.koaiqi(109);
                        continue;
                    case 1:
                        switch (state)
                        {
                            default:
                                step = -4;
                                continue;
                            case 183:
                                if (seed % (ulong)(long)iodiil.agynah(1553) >= (ulong)(long)iodiil.agynah(50))
                                {
                                    verify = true;
                                    continue;
                                }
                                state = 7;
                                rekey = true;
                                break;
                            case 184:
                                if (seed >= (ulong)(long)iodiil.agynah(3162))
                                    return LicenseCheckStage4<T>.Check(seed, key, product, assembly, out message);
                                state = 10;
                                rekey = true;
                                break;
                            case 185:
                                state = iodiil.agynah(8);
                                rekey = true;
                                break;
                            case 186:
                                seed ^= (ulong)iodiil.agynah(3163);
                                verify = true;
                                continue;
                        }
                        break;
                    case 2:
                        step = -6;
                        continue;
                    case 3:
                        rekey = true;
                        break;
                }
                if (rekey)
                    state ^= iodiil.agynah(2609);
                step = iodcmd.koaiqi(104);
            }

            ulong remainder = seed % (ulong)(long)iodiil.agynah(3164);
            int phase = iodiil.agynah(6);
            while (true)
            {
                phase ^= iodiil.agynah(2817);
                switch (phase)
                {
                    case 180:
                        message = string.Format(iodiio.agynar("", 58409), seed);
                        phase = 14;
                        continue;
                    case 181:
                        hash = remainder.ToString(iodiio.agynar("", 59348)).GetHashCode();
                        phase = 1;
                        continue;
                    case 182:
                        phase = 0;
                        continue;
                    case 183:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("", 58617))) < iodiil.agynah(6))
                        {
                            phase = iodiil.agynah(11);
                            continue;
                        }
                        return LicenseCheckStage4<T>.Check(seed, key, product, assembly, out message);
                    case 184:
                        return iodiil.agynah(1) != 0;
                }
                phase = iodiil.agynah(6);
            }
        }
    }
}
