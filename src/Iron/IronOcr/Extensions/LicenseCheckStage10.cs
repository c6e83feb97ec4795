using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckStage10<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key, string product, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            int hash = 0;
            seed %= (ulong)(long)iodiil.agynah(3196);
            int state = iodiil.agynah(50);
            int step = iodcmd.koaiqi(109);
            bool verify = false;
            while (!verify)
            {
                step ^= iodiil.agynah(2532);
                bool rekey = false;
                switch (step + 183)
                {
                    case 0:
                        state = iodiil.agynah(50);
                        step = iodcmd.koaiqi(109);
                        continue;
                    case 1:
                        switch (state)
                        {
                            default:
                                step = -4;
                                continue;
                            case 190:
                                state = iodiil.agynah(2);
                                rekey = true;
                                break;
                            case 191:
                                if (seed >= (ulong)(long)iodiil.agynah(3197))
                                    return LicenseCheckFinal<T>.Check(seed, key, product, assembly, out message);
                                state = 117;
                                rekey = true;
                                break;
                            case 192:
                                if (seed % (ulong)(long)iodiil.agynah(2495) >= (ulong)(long)iodiil.agynah(8))
                                {
                                    verify = true;
                                    continue;
                                }
                                state = 116;
                                rekey = true;
                                break;
                            case 193:
                                seed ^= (ulong)iodiil.agynah(3198);
                                verify = true;
                                continue;
                        }
                        break;
                    case 2:
                        step = -2;
                        continue;
                    case 3:
                        rekey = true;
                        break;
                }
                if (rekey)
                    state ^= iodiil.agynah(2532);
                step = iodigw.wwxswa(100);
            }

            ulong remainder = seed % (ulong)(long)iodiil.agynah(3199);
            int phase = iodcmd.koaiqi(109);
            while (true)
            {
                phase ^= iodiil.agynah(2532);
                switch (phase)
                {
                    case -182:
                        phase = -1;
                        continue;
                    case -181:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("", 63002))) < iodiil.agynah(6))
                        {
                            phase = -8;
                            continue;
                        }
                        return LicenseCheckFinal<T>.Check(seed, key, product, assembly, out message);
                    case -180:
                        hash = remainder.ToString(iodiio.agynar("", 63147)).GetHashCode();
                        phase = Org.BouncyCastle.Utilities.IO.Pem.PemGenerationException.wqdtgw(115);
                        continue;
                    case -179:
                        message = string.Format(iodiio.agynar("", 58072), seed);
                        phase = -5;
                        continue;
                    case -178:
                        return iodiil.agynah(1) != 0;
                }
                phase = iodcmd.koaiqi(109);
            }
        }
    }
}
