/*
 * Decides a boolean result, with an out message, for a key, a name and an assembly, steered by the
 * incoming seed. The seed is first reduced modulo a fetched value. A dispatch loop then either
 * hands off to bpetci.aseksc or leaves with the seed unchanged or XORed. A second dispatch loop
 * hashes the formatted remainder of the seed and tests the length of the hash text. Depending on
 * the state it reaches, it hands off to bpetci.aseksc, writes a message containing the seed, or
 * returns a flag that is true when bpeusp.vskuhm(2) is non-zero. Most constants come from
 * bpeusp.vskuhm, so the path taken depends on the values it returns.
 */
using System;
using System.Reflection;
using EvtaLiaware.Licenses.Exceptions;
using System.Linq;
using EvtaLiaware.Licenses;


namespace IronOcr.Extensions
{
    internal static class bpetch
    {
        internal static bool thuhls(ulong seed, string key, string name, Assembly assembly, out string message)
        {
            // Setting message to null first leaves the out parameter assigned on every return. It
            // is overwritten only by the format in case 121 or by bpetci.aseksc.
            message = null;
            // Starts at zero only to satisfy definite assignment; case 118 writes it before case
            // 119 reads it.
            int hash = 0;
            // Bounds the seed below the fetched modulus for the comparisons that follow; a zero
            // modulus would throw DivideByZeroException.
            seed %= (ulong)bpeusp.vskuhm(2541);
            int branch = bpeusp.vskuhm(6);
            int step = -6;
            bool selecting = true;
            // Each pass XORs step with a fixed value and switches on step + 119, so only results
            // that land in 0 to 3 reach a named case; every other value goes to default, which
            // reloads step. The loop ends by returning through bpetci.aseksc or by clearing
            // selecting.
            while (selecting)
            {
                step ^= bpeusp.vskuhm(3261);
                switch (step + 119)
                {
                    case 0:
                        // Restores the starting branch and step, so the sequence runs again from
                        // its beginning.
                        branch = bpeusp.vskuhm(6);
                        step = -6;
                        break;

                    case 1:
                        step = bpeulr.cjuqiw(77);
                        break;

                    case 2:
                        switch (branch)
                        {
                            case 114:
                                // A seed at or above this threshold leaves both loops at once
                                // through bpetci.aseksc.
                                if (seed >= (ulong)bpeusp.vskuhm(2542))
                                {
                                    return bpetci.aseksc(seed, key, name, assembly, out message);
                                }
                                // The literal is XORed with the same mask as in case 3, so the
                                // branch value seen on later passes depends on that mask.
                                branch = 4;
                                branch ^= bpeusp.vskuhm(2607);
                                step = bpeupv.hsyars(89);
                                break;

                            case 115:
                                if (seed % (ulong)bpeusp.vskuhm(135) >= (ulong)bpeusp.vskuhm(18))
                                {
                                    selecting = false;
                                    break;
                                }
                                branch = bpeusp.vskuhm(3);
                                branch ^= bpeusp.vskuhm(2607);
                                step = bpeupv.hsyars(89);
                                break;

                            case 116:
                                branch = 3;
                                branch ^= bpeusp.vskuhm(2607);
                                step = bpeupv.hsyars(89);
                                break;

                            case 117:
                                // Only this exit changes the seed, so the second loop and any
                                // message built from it see the XORed value.
                                seed ^= (ulong)bpeusp.vskuhm(2543);
                                selecting = false;
                                break;

                            default:
                                step = -1;
                                break;
                        }
                        break;

                    case 3:
                        branch ^= bpeusp.vskuhm(2607);
                        step = bpeupv.hsyars(89);
                        break;

                    default:
                        step = bpeupv.hsyars(89);
                        break;
                }
            }

            // Computed once, after every non-returning exit of the first loop.
            ulong remainder = seed % (ulong)bpeusp.vskuhm(2544);
            int state = bpeusp.vskuhm(105);
            while (true)
            {
                // State is XORed with a fixed value on each pass and switched on directly; unknown
                // results reload the starting state.
                state ^= bpeusp.vskuhm(904);
                switch (state)
                {
                    case 118:
                        // On .NET Core, string hash codes vary from process to process, so hash
                        // can differ between runs for the same remainder.
                        hash = remainder.ToString(bpeuss.vskuhw("", 59104)).GetHashCode();
                        state = 12;
                        break;

                    case 119:
                        // Counts the characters of the hash's decimal text plus a suffix; a
                        // negative hash adds one character for its minus sign.
                        if (string.Concat(hash.ToString(), bpeuss.vskuhw("", 59096)).ToArray().Count() >= bpeusp.vskuhm(4))
                        {
                            return bpetci.aseksc(seed, key, name, assembly, out message);
                        }
                        state = 2;
                        break;

                    case 120:
                        state = 3;
                        break;

                    case 121:
                        message = string.Format(bpeuss.vskuhw("", 62523), seed);
                        state = bpeusp.vskuhm(0);
                        break;

                    case 122:
                        return (bpeusp.vskuhm(2) != 0);

                    default:
                        state = bpeusp.vskuhm(105);
                        break;
                }
            }
        }
    }

}
