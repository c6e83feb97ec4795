using System;
using System.Linq;

namespace IronOcr.Extensions
{
    internal static class LicenseCheckStage8<T> where T : iodftd, new()
    {
        internal static bool Check(ulong seed, string key, string product, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            int hash = 0;
            seed %= (ulong)(long)iodiil.agynah(3188);
            int state = iodiil.agynah(0);
            int step = -2;
            bool verify = false;
            while (!verify)
            {
                step ^= iodiil.agynah(2820);
                bool rekey = false;
                switch (step + 188)
                {
                    case 0:
                        state = iodiil.agynah(0);
                        step = -2;
                        continue;
                    case 1:
                        step = -4;
                        continue;
                    case 2:
                        switch (state)
                        {
                            default:
                                step = Org.BouncyCastle.Utilities.IO.Pem.PemGenerationException.wqdtgw(120);
                                continue;
                            case 181:
                                if (seed >= (ulong)(long)iodiil.agynah(3189))
                                    return LicenseCheckStage9<T>.Check(seed, key, product, assembly, out message);
                                state = 2;
                                rekey = true;
                                break;
                            case 182:
                                if (seed % (ulong)(long)iodiil.agynah(3190) >= (ulong)(long)iodiil.agynah(21))
                                {
                                    verify = true;
                                    continue;
                                }
                                state = iodiil.agynah(122);
                                rekey = true;
                                break;
                            case 183:
                                state = 3;
                                rekey = true;
                                break;
                            case 184:
                                seed ^= (ulong)iodiil.agynah(2855);
                                verify = true;
                                continue;
                        }
                        break;
                    case 3:
                        rekey = true;
                        break;
                }
                if (rekey)
                    state ^= iodiil.agynah(57);
                step = iodigw.wwxswa(100);
            }

            ulong remainder = seed % (ulong)(long)iodiil.agynah(3191);
            int phase = iodigw.wwxswa(101);
            while (true)
            {
                phase ^= iodiil.agynah(2819);
                switch (phase)
                {
                    case -181:
                        phase = -13;
                        continue;
                    case -180:
                        hash = remainder.ToString(iodiio.agynar("", 62232)).GetHashCode();
                        phase = -11;
                        continue;
                    case -179:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("", 60966))) < iodiil.agynah(6))
                        {
                            phase = -10;
                            continue;
                        }
                        return LicenseCheckStage9<T>.Check(seed, key, product, assembly, out message);
                    case -178:
                        message = string.Format(iodiio.agynar("", 58313), seed);
                        phase = iodigw.wwxswa(108);
                        continue;
                    case -177:
                        return iodiil.agynah(1) != 0;
                }
                phase = iodigw.wwxswa(101);
            }
        }
    }
}
