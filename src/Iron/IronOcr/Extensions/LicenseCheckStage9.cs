using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckStage9<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key, string product, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            int hash = 0;
            seed %= (ulong)(long)iodiil.agynah(1995);
            int state = iodiil.agynah(11);
            int step = 11;
            bool verify = false;
            while (!verify)
            {
                step ^= iodiil.agynah(2609);
                bool rekey = false;
                switch (step - 179)
                {
                    case 0:
                        switch (state - 179)
                        {
                            case 0:
                                if (seed % (ulong)(long)iodiil.agynah(3193) >= (ulong)(long)iodiil.agynah(2))
                                {
                                    verify = true;
                                    continue;
                                }
                                state = 1;
                                rekey = true;
                                break;
                            case 1:
                                state = 3;
                                rekey = true;
                                break;
                            case 2:
                                if (seed >= (ulong)(long)iodiil.agynah(3192))
                                    return LicenseCheckStage10<T>.Check(seed, key, product, assembly, out message);
                                state = iodiil.agynah(8);
                                rekey = true;
                                break;
                            case 3:
                                seed ^= (ulong)iodiil.agynah(3194);
                                verify = true;
                                continue;
                            default:
                                step = 8;
                                continue;
                        }
                        break;
                    case 1:
                        step = 9;
                        continue;
                    case 2:
                        state = iodiil.agynah(11);
                        step = 11;
                        continue;
                    case 3:
                        rekey = true;
                        break;
                }
                if (rekey)
                    state ^= iodiil.agynah(2818);
                step = iodiil.agynah(46);
            }

            ulong remainder = seed % (ulong)(long)iodiil.agynah(3195);
            int phase = iodiil.agynah(9);
            while (true)
            {
                phase ^= iodiil.agynah(2817);
                switch (phase)
                {
                    case 187:
                        phase = 13;
                        continue;
                    case 188:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("", 61664))) < iodiil.agynah(6))
                        {
                            phase = iodiil.agynah(2);
                            continue;
                        }
                        return LicenseCheckStage10<T>.Check(seed, key, product, assembly, out message);
                    case 189:
                        message = string.Format(iodiio.agynar("", 59603), seed);
                        phase = 9;
                        continue;
                    case 190:
                        hash = remainder.ToString(iodiio.agynar("", 62594)).GetHashCode();
                        phase = 10;
                        continue;
                    case 191:
                        return iodiil.agynah(1) != 0;
                }
                phase = iodiil.agynah(9);
            }
        }
    }
}
