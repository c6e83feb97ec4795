using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckStage7<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key, string product, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            int hash = 0;
            seed %= (ulong)(long)iodiil.agynah(3184);
            int state = iodiil.agynah(50);
            int step = -1;
            bool verify = false;
            while (!verify)
            {
                step ^= iodiil.agynah(57);
                bool rekey = false;
                switch (step + 184)
                {
                    case 0:
                        state = iodiil.agynah(50);
                        step = -1;
                        continue;
                    case 1:
                        step = -3;
                        continue;
                    case 2:
                        switch (state)
                        {
                            default:
                                step = iodigw.wwxswa(113);
                                continue;
                            case 184:
                                state = 11;
                                rekey = true;
                                break;
                            case 185:
                                if (seed >= (ulong)(long)iodiil.agynah(3185))
                                    return LicenseCheckStage8<T>.Check(seed, key, product, assembly, out message);
                                state = iodiil.agynah(21);
                                rekey = true;
                                break;
                            case 186:
                                if (seed % (ulong)(long)iodiil.agynah(3186) >= (ulong)(long)iodiil.agynah(11))
                                {
                                    verify = true;
                                    continue;
                                }
                                state = 8;
                                rekey = true;
                                break;
                            case 187:
                                seed ^= (ulong)iodiil.agynah(3187);
                                verify = true;
                                continue;
                        }
                        break;
                    case 3:
                        rekey = true;
                        break;
                }
                if (rekey)
                    state ^= iodiil.agynah(2531);
                step = Org.BouncyCastle.Utilities.IO.Pem.PemGenerationException.wqdtgw(115);
            }

            ulong remainder = seed % (ulong)(long)iodiil.agynah(3044);
            int phase = iodcmd.koaiqi(106);
            while (true)
            {
                phase ^= iodiil.agynah(2819);
                switch (phase)
                {
                    case -185:
                        phase = -1;
                        continue;
                    case -184:
                        hash = remainder.ToString(iodiio.agynar("", 62118)).GetHashCode();
                        phase = iodiir.agynbp(132);
                        continue;
                    case -183:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("", 62131))) < iodiil.agynah(6))
                        {
                            phase = -14;
                            continue;
                        }
                        return LicenseCheckStage8<T>.Check(seed, key, product, assembly, out message);
                    case -182:
                        message = string.Format(iodiio.agynar("", 60067), seed);
                        phase = -13;
                        continue;
                    case -181:
                        return iodiil.agynah(1) != 0;
                }
                phase = iodcmd.koaiqi(106);
            }
        }
    }
}
