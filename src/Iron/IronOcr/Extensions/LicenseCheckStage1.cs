using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckStage1<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key, string product, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            int hash = 0;
            seed %= (ulong)(long)iodiil.agynah(3153);
            int state = iodiir.agynbp(129);
            int step = iodiil.agynah(11);
            bool verify = false;
            while (!verify)
            {
                step ^= iodiil.agynah(2636);
                bool rekey = false;
                switch (step - 187)
                {
                    case 0:
                        state = iodiir.agynbp(129);
                        step = iodiil.agynah(11);
                        continue;
                    case 1:
                        switch (state)
                        {
                            default:
                                step = 7;
                                continue;
                            case -190:
                                if (seed >= (ulong)(long)iodiil.agynah(3154))
                                    return LicenseCheckStage3<T>.Check(seed, key, product, assembly, out message);
                                state = iodigw.wwxswa(113);
                                rekey = true;
                                break;
                            case -189:
                                state = -5;
                                rekey = true;
                                break;
                            case -188:
                                if (seed % (ulong)(long)iodiil.agynah(3119) >= (ulong)(long)iodiil.agynah(21))
                                {
                                    verify = true;
                                    continue;
                                }
                                state = -3;
                                rekey = true;
                                break;
                            case -187:
                                seed ^= (ulong)iodiil.agynah(3155);
                                verify = true;
                                continue;
                        }
                        break;
                    case 2:
                        step = 1;
                        continue;
                    case 3:
                        rekey = true;
                        break;
                }
                if (rekey)
                    state ^= iodiil.agynah(2819);
                step = iodiil.agynah(1);
            }

            ulong remainder = seed % (ulong)(long)iodiil.agynah(3156);
            int phase = iodigw.wwxswa(108);
            while (true)
            {
                phase ^= iodiil.agynah(2637);
                switch (phase)
                {
                    case -181:
                        phase = -16;
                        continue;
                    case -180:
                        hash = remainder.ToString(iodiio.agynar("", 60445)).GetHashCode();
                        phase = -10;
                        continue;
                    case -179:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("", 61976))) < iodiil.agynah(6))
                        {
                            phase = -11;
                            continue;
                        }
                        return LicenseCheckStage3<T>.Check(seed, key, product, assembly, out message);
                    case -178:
                        message = string.Format(iodiio.agynar("", 63482), seed);
                        phase = -12;
                        continue;
                    case -177:
                        return iodiil.agynah(1) != 0;
                }
                phase = iodigw.wwxswa(108);
            }
        }
    }
}
