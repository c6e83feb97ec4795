/*
 * Runs a product code and context through a fixed chain of static checks, seeded from the
 * `vjruap.xybvfi` table, and reports the outcome as a bool plus a message. `catqjg` reads the
 * starting seed, then each link in turn reduces the seed modulo a table value, may XOR it, and
 * either returns early with a formatted message or passes the reduced seed to the next link.
 * `productCode` and `context` pass through every link unchanged, so each link sees only the seed
 * as it was left by the links before it. Any exception raised anywhere in the chain reaches the
 * catch in `catqjg` and becomes a `LicensingException`. The last link shown hands off to
 * `vjrtjo.yulpip`.
 */
#pragma warning disable CS1591
#pragma warning disable CS0619
#pragma warning disable CS0169
#pragma warning disable CS0414
#pragma warning disable CS0649
#pragma warning disable CS0106

using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    ///     Static license validation methods.
    /// </summary>
    internal static class vjrtje
    {

        /// <summary>
        /// Entry point of the chain; its result and message come from whichever link stops first.
        /// </summary>
        public static bool catqjg(string productCode, vjrthw context, out string message)
        {
            // Assigned before the `try` so the catch block may read `message`; if the chain throws
            // before any link sets it, the exception text is prefixed by this empty value.
            message = "";
            try
            {
                // The table value is an `int`; in the default unchecked context a negative value
                // would convert to a very large `ulong` instead of failing.
                ulong seed = (ulong) vjruap.xybvfi(233);
                return vjrtjf.hsbfav(seed, productCode, context, out message);
            }
            catch (Exception ex)
            {
                // Combines whatever message the chain had set with the exception text, trims
                // surrounding whitespace, and rethrows with the caller's context attached.
                throw new LicensingException(context, (message + vjruao.xybvff(48472) + ex.Message).Trim());
            }
        }
    }

    internal static class vjrtjf
    {
        internal static bool hsbfav(ulong seed, string productCode, vjrthw context, out string message)
        {
            // Reducing first keeps the seed below the table value; a zero divisor would throw
            // `DivideByZeroException`, which surfaces through the catch in `catqjg`.
            seed %= (ulong) vjruap.xybvfi(234);
            // Only seeds under this bound can take the early exit; larger ones skip straight to
            // the next link with the reduced value.
            if (seed < (ulong) vjruap.xybvfi(235))
            {
                // The XOR applies only when the remainder falls under the second bound, so two
                // seeds that reduce alike here may still differ in later links.
                if (seed % (ulong) vjruap.xybvfi(236) < (ulong) vjruap.xybvfi(8))
                {
                    seed ^= (ulong) vjruap.xybvfi(237);
                }

                // `string.GetHashCode` is not guaranteed stable across processes or runtimes, so
                // the outcome of the next test can differ between runs for the same seed.
                int hash = (seed % (ulong) vjruap.xybvfi(23)).ToString(vjruao.xybvff(48467)).GetHashCode();
                // An `int` printed in decimal has at most eleven characters including the sign, so
                // the count is that plus the suffix length.
                if ((hash.ToString() + vjruao.xybvff(48465)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    // The message embeds the seed as it stands after reduction and any XOR.
                    message = string.Format(vjruao.xybvff(48456), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    // Returning here ends the chain; later links never run for this call.
                    return vjruap.xybvfi(0) != 0;
                }
            }

            // The seed passed on is the reduced, possibly XORed value, not the original.
            return vjrtjg.whqpgr(seed, productCode, context, out message);
        }
    }

    internal static class vjrtjg
    {
        internal static bool whqpgr(ulong seed, string productCode, vjrthw context, out string message)
        {
            // Same steps as the first link, each driven by its own table entries.
            seed %= (ulong) vjruap.xybvfi(238);
            if (seed < (ulong) vjruap.xybvfi(239))
            {
                if (seed % (ulong) vjruap.xybvfi(240) < (ulong) vjruap.xybvfi(33))
                {
                    seed ^= (ulong) vjruap.xybvfi(241);
                }

                // Uses its own format string, so the hashed text differs from the first link's
                // even for equal seeds.
                int hash = (seed % (ulong) vjruap.xybvfi(242)).ToString(vjruao.xybvff(48509)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(48499)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(48494), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // Continues the chain with this link's reduced seed.
            return vjrtjh.fifpjj(seed, productCode, context, out message);
        }
    }
    
    internal static class vjrtjh
    {
        internal static bool fifpjj(ulong seed, string productCode, vjrthw context, out string message)
        {
            // Reduces again; each modulo can only keep or shrink the seed carried forward.
            seed %= (ulong) vjruap.xybvfi(243);
            if (seed < (ulong) vjruap.xybvfi(244))
            {
                if (seed % (ulong) vjruap.xybvfi(145) < (ulong) vjruap.xybvfi(14))
                {
                    seed ^= (ulong) vjruap.xybvfi(245);
                }

                // Shares index 45 with none of the other links, so its hashed range differs.
                int hash = (seed % (ulong) vjruap.xybvfi(45)).ToString(vjruao.xybvff(48543)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(48529)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(48520), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // Passes the seed to the fourth link.
            return vjrtji.flffhm(seed, productCode, context, out message);
        }
    }
    
    internal static class vjrtji
    {
        internal static bool flffhm(ulong seed, string productCode, vjrthw context, out string message)
        {
            // Like the second link, this link bounds its remainder test by index 33.
            seed %= (ulong) vjruap.xybvfi(246);
            if (seed < (ulong) vjruap.xybvfi(247))
            {
                if (seed % (ulong) vjruap.xybvfi(248) < (ulong) vjruap.xybvfi(33))
                {
                    seed ^= (ulong) vjruap.xybvfi(249);
                }

                int hash = (seed % (ulong) vjruap.xybvfi(250)).ToString(vjruao.xybvff(48573)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(48567)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(48558), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            // Passes the seed to the fifth link.
            return vjrtjj.cpayvw(seed, productCode, context, out message);
        }
    }
    
    internal static class vjrtjj
    {
        internal static bool cpayvw(ulong seed, string productCode, vjrthw context, out string message)
        {
            // The fifth reduction; its modulus comes from table index 251.
            seed %= (ulong) vjruap.xybvfi(251);
            if (seed < (ulong) vjruap.xybvfi(252))
            {
                if (seed % (ulong) vjruap.xybvfi(253) < (ulong) vjruap.xybvfi(13))
                {
                    seed ^= (ulong) vjruap.xybvfi(254);
                }

                int hash = (seed % (ulong) vjruap.xybvfi(255)).ToString(vjruao.xybvff(48595)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(48593)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(48588), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // Passes the seed to the sixth link.
            return vjrtjk.kpsxrl(seed, productCode, context, out message);
        }
    }

    internal static class vjrtjk
    {
        internal static bool kpsxrl(ulong seed, string productCode, vjrthw context, out string message)
        {
            // The sixth link repeats the first link's pattern with entries 256 to 260.
            seed %= (ulong) vjruap.xybvfi(256);
            if (seed < (ulong) vjruap.xybvfi(257))
            {
                if (seed % (ulong) vjruap.xybvfi(258) < (ulong) vjruap.xybvfi(14))
                {
                    seed ^= (ulong) vjruap.xybvfi(259);
                }

                int hash = (seed % (ulong) vjruap.xybvfi(260)).ToString(vjruao.xybvff(48624)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(48618)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(48621), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // Passes the seed to the seventh link.
            return vjrtjl.mgkjli(seed, productCode, context, out message);
        }
    }

    internal static class vjrtjl
    {
        internal static bool mgkjli(ulong seed, string productCode, vjrthw context, out string message)
        {
            seed %= (ulong) vjruap.xybvfi(261);
            // Reuses the bound at index 244, the same one the third link compares against.
            if (seed < (ulong) vjruap.xybvfi(244))
            {
                if (seed % (ulong) vjruap.xybvfi(262) < (ulong) vjruap.xybvfi(34))
                {
                    seed ^= (ulong) vjruap.xybvfi(263);
                }

                int hash = (seed % (ulong) vjruap.xybvfi(264)).ToString(vjruao.xybvff(47638)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(47624)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(47619), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            // Passes the seed to the eighth link.
            return vjrtjm.bxfuvt(seed, productCode, context, out message);
        }
    }
    
    internal static class vjrtjm
    {
        internal static bool bxfuvt(ulong seed, string productCode, vjrthw context, out string message)
        {
            // The eighth link and the ninth share index 36 for the remainder test but differ
            // elsewhere.
            seed %= (ulong) vjruap.xybvfi(265);
            if (seed < (ulong) vjruap.xybvfi(266))
            {
                if (seed % (ulong) vjruap.xybvfi(267) < (ulong) vjruap.xybvfi(36))
                {
                    seed ^= (ulong) vjruap.xybvfi(268);
                }

                int hash = (seed % (ulong) vjruap.xybvfi(269)).ToString(vjruao.xybvff(47668)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(47662)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(47649), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }
            // Passes the seed to the last link in this group.
            return vjrtjn.jpgrqf(seed, productCode, context, out message);
        }
    }

    internal static class vjrtjn
    {
        internal static bool jpgrqf(ulong seed, string productCode, vjrthw context, out string message)
        {
            // The final reduction before the seed leaves these classes.
            seed %= (ulong) vjruap.xybvfi(270);
            if (seed < (ulong) vjruap.xybvfi(271))
            {
                if (seed % (ulong) vjruap.xybvfi(272) < (ulong) vjruap.xybvfi(36))
                {
                    seed ^= (ulong) vjruap.xybvfi(273);
                }

                int hash = (seed % (ulong) vjruap.xybvfi(274)).ToString(vjruao.xybvff(47690)).GetHashCode();
                if ((hash.ToString() + vjruao.xybvff(47688)).ToArray().Count() < vjruap.xybvfi(6))
                {
                    message = string.Format(vjruao.xybvff(47687), seed);
                    message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
                    return vjruap.xybvfi(0) != 0;
                }
            }

            // The chain continues in `vjrtjo.yulpip`, whose result becomes the result of every
            // link above.
            return vjrtjo.yulpip(seed, productCode, context, out message);
        }
    }
}
