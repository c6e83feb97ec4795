/*
 * Runs a chain of boolean checks on a seed and a key. Each of the first two stages reduces the
 * seed modulo a constant and may return early; otherwise it passes the seed to the next stage. The
 * last stage mixes in the current millisecond, reads a shared static flag and, while that flag is
 * false, defers to tlqaah.qpy. A separate entry point calls tlpzxp.iitkeu and turns any exception
 * into a licensing error.
 */
using System;
using System.Reflection;
using System.Linq;
using EvtaLiaware.Licenses.Exceptions;
using System.Runtime.CompilerServices;

namespace IronOcr.Assets.Extensions {
    static class tlpzxl {
        internal static bool bgtgoy(ulong seed, string key) {
            seed %= (ulong)(long)tlqbmv.cxgscu(2620);
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(230))) {
                ulong remainder = seed % (ulong)(long)tlqbmv.cxgscu(2621);
                long limit = tlqbmv.cxgscu(116);
                if (remainder < (ulong)limit) {
                    seed ^= (ulong)tlqbmv.cxgscu(2622);
                }
                ulong check = seed % (ulong)(long)tlqbmv.cxgscu(2623);
                // The early return happens only when the concatenated string is shorter than
                // cxgscu(5); otherwise control falls through to the next stage.
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 57505)), tlqbmy.cxgscu("", 62482)).ToArray().Count() < tlqbmv.cxgscu(5)) {
                    return tlqbmv.cxgscu(1) != 0;
                }
            }
            return tlpzxm.xqmsgj(seed, key);
        }
    }
    static class tlpzxm {
        internal static bool xqmsgj(ulong seed, string key) {
            seed %= (ulong)(long)tlqbmv.cxgscu(2624);
            if ((decimal)seed < new decimal(tlqbmv.cxgscu(69))) {
                ulong remainder = seed % (ulong)(long)tlqbmv.cxgscu(2625);
                long limit = tlqbmv.cxgscu(2626);
                if (remainder < (ulong)limit) {
                    seed ^= (ulong)tlqbmv.cxgscu(2627);
                }
                ulong check = seed % (ulong)(long)tlqbmv.cxgscu(2628);
                if (string.Concat(check.ToString(tlqbmy.cxgscu("", 60800)), tlqbmy.cxgscu("", 61745)).ToArray().Count() < tlqbmv.cxgscu(5)) {
                    return tlqbmv.cxgscu(1) != 0;
                }
            }
            return tlpzxn.yfmxuo(seed, key);
        }
    }
    static class tlpzxn {
        /// <summary>
        /// Shared across calls. Once yfmxuo sets it true it is not cleared here, so later calls
        /// skip both the comparison and the qpy fallback.
        /// </summary>
        internal static bool sfslvi;
        internal static bool yfmxuo(ulong seed, string key) {
            // Adding DateTime.Now.Millisecond (0 to 999) makes the result vary between calls with
            // the same seed.
            seed = (ulong)((long)seed + DateTime.Now.Millisecond);
            string text = string.Concat(seed.ToString(), string.Format(tlqbmy.cxgscu("", 61150), key, seed.GetHashCode()));
            if (!sfslvi) {
                sfslvi = text == seed.ToString(tlqbmy.cxgscu("", 60780));
            }
            if (!sfslvi) {
                return tlqaah.qpy(key);
            }
            string.Format(tlqbmy.cxgscu("", 58386), seed.GetHashCode());
            return tlqbmv.cxgscu(0) != 0;
        }
    }
    static class tlpzxo {
        public static bool qqposp(string dyl, string a, Assembly b, out string c) {
            c = "";
            try {
                return tlpzxp.iitkeu((ulong)tlqbmv.cxgscu(2629), dyl, a, b, out c);
            } catch (Exception exception) {
                // Whatever iitkeu assigned to c before failing goes in front of the exception
                // message.
                LicensingException.Throw((c + tlqbmy.cxgscu("", 63016) + exception.Message).Trim());
                // This is reached only if Throw returns, so the method still ends in an exception.
                throw new Exception(tlqbmy.cxgscu("", 61483));
            }
        }
    }
}
