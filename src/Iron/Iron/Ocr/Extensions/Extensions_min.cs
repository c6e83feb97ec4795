/*
 * Twenty-two static classes form a fixed chain. Each Evaluate reduces a ulong seed with values
 * looked up through ojvtzi.wdvcwd and may XOR it. It then either formats a result string and
 * returns, or hands the reduced seed, key, context and out parameter to the next class. Control
 * only moves forward, from GuardStep01 through GuardStep22 and then to ojvtnm.bfiacq. The seed as
 * each step leaves it is the only state that carries across, since key and context are passed on
 * unchanged. A step ends the chain early only when a character count taken from a string hash
 * falls below the value at index 6.
 */
using System.Runtime.CompilerServices;
using System;
using System.Linq;
using Microsoft.Extensions.Logging;
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First link of the chain; it hands off to GuardStep02 whenever its own early-exit test does
    /// not fire.
    /// </summary>
    internal static class GuardStep01
    {
        /// <summary>
        /// Returns either the flag from index 0, with result set from a format template, or
        /// whatever the rest of the chain returns; result is assigned on every path because each
        /// path either formats it or passes it by out to the next step.
        /// </summary>
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            // Casting through long sign-extends the int from the lookup, so a value of -1 would
            // become 18446744073709551615 as a ulong; a zero divisor would throw
            // DivideByZeroException here.
            seed %= (ulong)(long)ojvtzi.wdvcwd(731);
            // Only seeds below the threshold at index 732 can end the chain in this step; larger
            // ones go straight to GuardStep02 with the reduced seed.
            if (seed < (ulong)(long)ojvtzi.wdvcwd(732))
            {
                // The XOR applies when the seed's remainder by the value at index 733 is below the
                // value at index 7, and it changes the seed that both the hash and the next step
                // see.
                if (seed % (ulong)(long)ojvtzi.wdvcwd(733) < (ulong)(long)ojvtzi.wdvcwd(7))
                {
                    // XOR can lift the seed above the bound just applied, so only the modulo at
                    // the start of the next step brings it back into a range.
                    seed ^= (ulong)ojvtzi.wdvcwd(734);
                }
                // The remainder is formatted with a template before hashing; where the runtime
                // randomizes string hashing, as .NET Core does, hash can differ between processes
                // for the same seed.
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(735)).ToString(ojvtzh.wdvcvz(46081)).GetHashCode();
                // The hash is replaced by a character count: its decimal text plus a fixed suffix.
                // For example, a hash of -123456 gives seven characters before the suffix, a
                // non-negative hash has one fewer for the same digits, and the longest int text,
                // -2147483648, has eleven.
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46087))).Count();
                // Only a short enough count ends the chain here, so the outcome depends on how
                // many digits the hash has and its sign, not on its value.
                if (hash < ojvtzi.wdvcwd(6))
                {
                    // The seed after any XOR, not the caller's original argument, is written into
                    // the result.
                    result = string.Format(ojvtzh.wdvcvz(46094), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    // The flag comes from the lookup at index 0 rather than from the tests above,
                    // so a caller cannot tell from it which step produced result.
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards the already reduced seed, so GuardStep02 starts from this step's remainder
            // rather than from the caller's seed.
            return GuardStep02.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Second link, with the same shape as GuardStep01 but its own lookup indices 736 to 739 and
    /// its own templates.
    /// </summary>
    internal static class GuardStep02
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            // If the seed arrives already below the value at index 736, this modulo leaves it
            // unchanged; only a seed raised by the previous XOR or larger than that value is cut
            // down.
            seed %= (ulong)(long)ojvtzi.wdvcwd(736);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(737))
            {
                // The XOR gate here compares the remainder by index 738 against index 8.
                if (seed % (ulong)(long)ojvtzi.wdvcwd(738) < (ulong)(long)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(655);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(739)).ToString(ojvtzh.wdvcvz(46114)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46120))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46163), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Reached when the seed was at or above the index 737 threshold or when the count test
            // failed; either way GuardStep03 gets the current seed.
            return GuardStep03.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Third link; its XOR gate uses index 17 as the bound and it forwards to GuardStep04.
    /// </summary>
    internal static class GuardStep03
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            // Each step's first modulo means the seed that reaches later steps is bounded by
            // whichever recent reduction or XOR acted last.
            seed %= (ulong)(long)ojvtzi.wdvcwd(740);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(741))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(742) < (ulong)(long)ojvtzi.wdvcwd(17))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(743);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(744)).ToString(ojvtzh.wdvcvz(46152)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46158))).Count();
                // The count bound is the same index 6 in every step, so the early exit depends
                // only on each step's hash text and suffix length.
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46197), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Falls through to GuardStep04 with the possibly XORed seed.
            return GuardStep04.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Fourth link; index 6 serves both as the remainder bound for its XOR gate and as the count
    /// bound for its early exit.
    /// </summary>
    internal static class GuardStep04
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(745);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(746))
            {
                // The remainder by the value at index 112 is tested against index 6, the same
                // lookup the count test below uses.
                if (seed % (ulong)(long)ojvtzi.wdvcwd(112) < (ulong)(long)ojvtzi.wdvcwd(6))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(747);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(536)).ToString(ojvtzh.wdvcvz(46186)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46188))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46231), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Passes control to GuardStep05 when no result was produced here.
            return GuardStep05.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Fifth link, driven by indices 748 to 752, with the XOR gated on a remainder below index 8.
    /// </summary>
    internal static class GuardStep05
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(748);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(749))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(750) < (ulong)(long)ojvtzi.wdvcwd(8))
                {
                    // The mask at index 751 is cast straight to ulong, so in an unchecked context
                    // a negative value sign-extends and sets the high bits of the seed.
                    seed ^= (ulong)ojvtzi.wdvcwd(751);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(752)).ToString(ojvtzh.wdvcvz(46220)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46258))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46265), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // GuardStep06 receives the seed as reduced and possibly masked here.
            return GuardStep06.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Sixth link; its XOR gate divides by the value at index 91 and compares against index 4.
    /// </summary>
    internal static class GuardStep06
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(753);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(754))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(91) < (ulong)(long)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(755);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(756)).ToString(ojvtzh.wdvcvz(46254)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46292))).Count();
                // A count at or above the index 6 value sends control on to GuardStep07.
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46299), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep07.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Seventh link; the XOR gate uses index 68 as its bound, a bound shared with GuardStep09,
    /// GuardStep12 and GuardStep18.
    /// </summary>
    internal static class GuardStep07
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(757);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(758))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(759) < (ulong)(long)ojvtzi.wdvcwd(68))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(760);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(761)).ToString(ojvtzh.wdvcvz(46320)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46326))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    // The result reflects this step's seed only, since earlier steps did not
                    // return and their templates were never applied.
                    result = string.Format(ojvtzh.wdvcvz(46333), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep08.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Eighth link; its remainder test is the only one using indices 35 and 36.
    /// </summary>
    internal static class GuardStep08
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(762);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(763))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(35) < (ulong)(long)ojvtzi.wdvcwd(36))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(764);
                }
                // The hash input is the seed's remainder by the value at index 696, formatted with
                // this step's template.
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(696)).ToString(ojvtzh.wdvcvz(46353)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46355))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46366), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep09.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Ninth link; the XOR mask it reads from index 768 is the same lookup GuardStep10 uses as its
    /// threshold.
    /// </summary>
    internal static class GuardStep09
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(765);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(766))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(767) < (ulong)(long)ojvtzi.wdvcwd(68))
                {
                    // Because the mask and GuardStep10's threshold share index 768, changing that
                    // one value affects both steps.
                    seed ^= (ulong)ojvtzi.wdvcwd(768);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(769)).ToString(ojvtzh.wdvcvz(46387)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46393))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46368), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Hands the seed to GuardStep10, which reduces it again by the value at index 770.
            return GuardStep10.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Tenth link; it admits only seeds below the value at index 768 to the hash test.
    /// </summary>
    internal static class GuardStep10
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(770);
            // The threshold reads index 768, the same value GuardStep09 may have just XORed into
            // the seed.
            if (seed < (ulong)(long)ojvtzi.wdvcwd(768))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(771) < (ulong)(long)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(772);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(773)).ToString(ojvtzh.wdvcvz(46421)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46423))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46401), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep11.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Eleventh link; its XOR gate uses index 17, as GuardStep03 does.
    /// </summary>
    internal static class GuardStep11
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(774);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(775))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(776) < (ulong)(long)ojvtzi.wdvcwd(17))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(777);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(778)).ToString(ojvtzh.wdvcvz(46454)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46460))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46435), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Continues to GuardStep12 with the current seed.
            return GuardStep12.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Twelfth link; its hash divisor reads index 676 rather than a number near its other lookups.
    /// </summary>
    internal static class GuardStep12
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(779);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(780))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(108) < (ulong)(long)ojvtzi.wdvcwd(68))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(781);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(676)).ToString(ojvtzh.wdvcvz(46484)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46486))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46493), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep13.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Thirteenth link; its XOR gate compares against the value at index 114.
    /// </summary>
    internal static class GuardStep13
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(782);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(783))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(784) < (ulong)(long)ojvtzi.wdvcwd(114))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(785);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(786)).ToString(ojvtzh.wdvcvz(46477)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46479))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46518), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to GuardStep14 when neither early exit applies.
            return GuardStep14.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Fourteenth link; its XOR mask reads index 533, outside the run of indices its other lookups
    /// use.
    /// </summary>
    internal static class GuardStep14
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(787);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(788))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(789) < (ulong)(long)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(533);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(790)).ToString(ojvtzh.wdvcvz(46502)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46508))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46547), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Continues to GuardStep15.
            return GuardStep15.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Fifteenth link; its XOR gate's bound is index 9.
    /// </summary>
    internal static class GuardStep15
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(791);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(792))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(793) < (ulong)(long)ojvtzi.wdvcwd(9))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(794);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(795)).ToString(ojvtzh.wdvcvz(46534)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46540))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(46579), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep16.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Sixteenth link; its XOR gate uses index 14, and its result template comes from a lower range
    /// of template indices than its hash inputs.
    /// </summary>
    internal static class GuardStep16
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(796);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(797))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(798) < (ulong)(long)ojvtzi.wdvcwd(14))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(799);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(543)).ToString(ojvtzh.wdvcvz(46568)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(46574))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(45589), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep17.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Seventeenth link; its XOR gate divides by index 553 and its hash divisor reads index 566.
    /// </summary>
    internal static class GuardStep17
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(800);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(801))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(553) < (ulong)(long)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(802);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(566)).ToString(ojvtzh.wdvcvz(45578)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(45616))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(45623), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep18.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Eighteenth link, driven by indices 803 to 807.
    /// </summary>
    internal static class GuardStep18
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(803);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(804))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(805) < (ulong)(long)ojvtzi.wdvcwd(68))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(806);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(807)).ToString(ojvtzh.wdvcvz(45612)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(45650))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(45657), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep19.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Nineteenth link; its XOR gate compares against index 4, as GuardStep06 and GuardStep22 do.
    /// </summary>
    internal static class GuardStep19
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(808);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(809))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(810) < (ulong)(long)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(811);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(812)).ToString(ojvtzh.wdvcvz(45645)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(45647))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(45690), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep20.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Twentieth link; as in GuardStep04, the XOR gate's bound is index 6, the same value that
    /// bounds the count.
    /// </summary>
    internal static class GuardStep20
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(813);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(814))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(815) < (ulong)(long)ojvtzi.wdvcwd(6))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(816);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(817)).ToString(ojvtzh.wdvcvz(45679)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(45717))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(45724), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep21.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Twenty-first link; its hash divisor reads index 102.
    /// </summary>
    internal static class GuardStep21
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(818);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(819))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(820) < (ulong)(long)ojvtzi.wdvcwd(7))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(821);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(102)).ToString(ojvtzh.wdvcvz(45711)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(45749))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(45757), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            return GuardStep22.Evaluate(seed, key, context, out result);
        }
    }
    /// <summary>
    /// Last link of the chain; it exits to ojvtnm.bfiacq instead of to another GuardStep class.
    /// </summary>
    internal static class GuardStep22
    {
        internal static bool Evaluate(ulong seed, string key, ojvtgd context, out string result)
        {
            seed %= (ulong)(long)ojvtzi.wdvcwd(822);
            if (seed < (ulong)(long)ojvtzi.wdvcwd(823))
            {
                if (seed % (ulong)(long)ojvtzi.wdvcwd(375) < (ulong)(long)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(824);
                }
                int hash = (seed % (ulong)(long)ojvtzi.wdvcwd(379)).ToString(ojvtzh.wdvcvz(45778)).GetHashCode();
                hash = Enumerable.ToArray<char>((hash.ToString() + ojvtzh.wdvcvz(45784))).Count();
                if (hash < ojvtzi.wdvcwd(6))
                {
                    result = string.Format(ojvtzh.wdvcvz(45760), seed);
                    result.Substring(ojvtzi.wdvcwd(0), result.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Once every step has declined, the final decision and result come entirely from
            // ojvtnm.bfiacq, which receives the seed as all twenty-two reductions left it.
            return ojvtnm.bfiacq(seed, key, context, out result);
        }
    }
}
