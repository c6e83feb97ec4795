using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckStage4<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key, string product, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            int hash = 0;
            seed %= (ulong)(long)iodiil.agynah(3165);
            int state = iodiil.agynah(1);
            int step = iodcmd.koaiqi(109);
            bool verify = false;
            while (!verify)
            {
                step ^= iodiil.agynah(1674);
                bool rekey = false;
                switch (step + 188)
                {
                    case 0:
                        switch (state - 184)
                        {
                            case 0:
                                if (seed % (ulong)(long)iodiil.agynah(3167) >= (ulong)(long)iodiil.agynah(7))
                                {
                                    verify = true;
                                    continue;
                                }
                                state = iodiil.agynah(11);
                                rekey = true;
                                break;
                            case 1:
                                if (seed >= (ulong)(long)iodiil.agynah(3166))
                                    return LicenseCheckStage5<T>.Check(seed, key, product, assembly, out message);
                                state = 1;
                                rekey = true;
                                break;
                            case 2:
                                state = 3;
                                rekey = true;
                                break;
                            case 3:
                                seed ^= (ulong)iodiil.agynah(3168);
                                verify = true;
                                continue;
                            default:
                                step = -8;
                                continue;
                        }
                        break;
                    case 1:
                        step = -5;
                        continue;
                    case 2:
                        state = iodiil.agynah(1);
                        step = iodcmd.koaiqi(109);
                        continue;
                    case 3:
                        rekey = true;
                        break;
                }
                if (rekey)
                    state ^= iodiil.agynah(2820);
                step = iodiir.agynbp(129);
            }

            ulong remainder = seed % (ulong)(long)iodiil.agynah(3169);
            int phase = iodiil.agynah(11);
            while (true)
            {
                phase ^= iodiil.agynah(2818);
                switch (phase)
                {
                    case 180:
                        phase = 3;
                        continue;
                    case 181:
                        hash = remainder.ToString(iodiio.agynar("", 62095)).GetHashCode();
                        phase = 1;
                        continue;
                    case 182:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("", 57468))) < iodiil.agynah(6))
                        {
                            phase = 0;
                            continue;
                        }
                        return LicenseCheckStage5<T>.Check(seed, key, product, assembly, out message);
                    case 183:
                        message = string.Format(iodiio.agynar("", 60590), seed);
                        phase = iodiil.agynah(198);
                        continue;
                    case 184:
                        return iodiil.agynah(1) != 0;
                }
                phase = iodiil.agynah(11);
            }
        }
    }
}
