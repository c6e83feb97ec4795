/*
 * Runs a license key and product value through a chain of checks and reports a boolean result.
 * LicenseKeyValidator.Validate starts a ulong seed from a table lookup and calls LicenseStep01.
 * Each LicenseStep class reduces the seed, may XOR it, and then either stops with a formatted
 * message or passes the reduced seed, key, product and the same out message to the next step.
 * LicenseStep20 hands off to ojvtmq.wwjrdt. LicenseSeedGuard and LicenseSeedGuardFinal form a
 * separate two-stage chain that shares a static flag and ends in ojvtqg.airdex. Any exception
 * raised in the Validate chain surfaces as a LicensingException.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Entry point of the two-stage guard chain. It has no message output, so its caller learns
    /// only the boolean.
    /// </summary>
    internal static class LicenseSeedGuard
    {
        /// <summary>
        /// The result comes either from the early exit below or from LicenseSeedGuardFinal.Check,
        /// which receives the seed after the reduction and the optional XOR.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
        {
            // The modulus keeps the seed below the table value. For example, a modulus of 100
            // turns a seed of 1234 into 34. If the lookup yields zero, the ulong remainder throws
            // DivideByZeroException, and nothing in this method catches it.
            seed %= (ulong)ojvtzi.wdvcwd(640);
            // Converting both sides to decimal compares them as plain magnitudes, so this acts as
            // an ordinary threshold test on the reduced seed.
            if ((decimal)seed < new decimal(ojvtzi.wdvcwd(31)))
            {
                // The XOR applies only when both this test and the enclosing one hold, so the seed
                // forwarded to the final stage can differ from the reduced seed.
                if (seed % (ulong)ojvtzi.wdvcwd(641) < (ulong)ojvtzi.wdvcwd(642))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(643);
                }
                // The seed's remainder is formatted with a table-supplied format string. A format
                // string that ToString rejects makes it throw FormatException.
                string text = (seed % (ulong)ojvtzi.wdvcwd(644)).ToString(ojvtzh.wdvcvz(43282));
                // Appending a table string and counting the characters measures only the combined
                // length, so the early return depends on how long the text is, not on which
                // characters it holds.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(text + ojvtzh.wdvcvz(43288))) < ojvtzi.wdvcwd(6))
                {
                    // This exit skips LicenseSeedGuardFinal, so ojvtqg.airdex is never consulted
                    // on this path.
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // The final stage's time mixing starts from this method's reduced and possibly XORed
            // seed, not from the caller's value.
            return LicenseSeedGuardFinal.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Second stage of the guard chain. Its outcome can depend on the clock and, through the static
    /// flag, on earlier calls.
    /// </summary>
    internal static class LicenseSeedGuardFinal
    {
        /// <summary>
        /// The flag is shared by every caller in the process. Once true it stays true for all later
        /// calls, because nothing in this file sets it back to false.
        /// </summary>
        internal static bool shortCircuit;

        /// <summary>
        /// Returns a result built from a table value when the flag is set; otherwise it defers to
        /// ojvtqg.airdex with the key and product. The seed itself never reaches airdex.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
        {
            // Adding the current millisecond (0 to 999) makes the seed, and every string built
            // from it, vary between calls with the same input. In the default unchecked context,
            // ulong addition wraps instead of throwing.
            seed += (ulong)DateTime.Now.Millisecond;
            // The text begins with the seed's default decimal form, followed by the key and the
            // seed's hash inserted into a table-supplied composite format. A malformed format
            // string throws FormatException here.
            string text = seed.ToString() + string.Format(ojvtzh.wdvcvz(43279), licenseKey, seed.GetHashCode());
            // The comparison runs only while the flag is false, so a single match latches the flag
            // for the rest of the process.
            if (!shortCircuit)
            {
                // Both sides start from the same seed, but the left side carries extra formatted
                // text. Whether they match therefore depends on the table format strings.
                shortCircuit = text == seed.ToString(ojvtzh.wdvcvz(43301));
            }
            // Once the flag is latched, this branch answers every later call before airdex is
            // reached, whatever key or product is passed.
            if (shortCircuit)
            {
                string formatted = string.Format(ojvtzh.wdvcvz(43307), seed.GetHashCode());
                formatted.Substring(ojvtzi.wdvcwd(0), formatted.Length - ojvtzi.wdvcwd(1));
                return ojvtzi.wdvcwd(1) != 0;
            }
            // Reached only while the flag is false. The key and product go to ojvtqg.airdex
            // unchanged.
            return ojvtqg.airdex(licenseKey, product);
        }
    }

    /// <summary>
    /// Outer entry of the step chain. It turns any failure inside the chain into a
    /// LicensingException for the given product.
    /// </summary>
    internal static class LicenseKeyValidator
    {
        /// <summary>
        /// The boolean and the message come from whichever step stops first, or from ojvtmq.wwjrdt
        /// when all twenty steps pass the seed on.
        /// </summary>
        public static bool Validate(string licenseKey, ojvtgd product, out string message)
        {
            // Assigning message before the try makes it definitely assigned inside the catch,
            // which reads it. Starting from an empty string means an exception raised before any
            // step writes a message adds no prefix.
            message = "";
            try
            {
                // The starting seed is a fixed table value, so apart from the key and product
                // every call enters LicenseStep01 with the same seed.
                ulong seed = (ulong)ojvtzi.wdvcwd(645);
                // Each step forwards its own out parameter, so all of them write into this
                // method's message variable. Text a step assigns before a later exception is
                // therefore still present when the catch runs.
                return LicenseStep01.Check(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // The exception text joins any message written so far, a table separator and the
                // inner exception's message, then trims surrounding whitespace.
                throw new LicensingException(product, (message + ojvtzh.wdvcvz(43348) + ex.Message).Trim());
            }
        }
    }

    /// <summary>
    /// Each LicenseStep class follows this pattern with its own table indices: reduce the seed,
    /// maybe XOR it, maybe stop with a message, otherwise forward.
    /// </summary>
    internal static class LicenseStep01
    {
        /// <summary>
        /// The only early return is through the length test below. Otherwise the result and the
        /// message come from LicenseStep02 onward.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            // Reducing first bounds the seed for this step's tests. A zero modulus throws
            // DivideByZeroException, which Validate wraps into a LicensingException.
            seed %= (ulong)ojvtzi.wdvcwd(646);
            if (seed < (ulong)ojvtzi.wdvcwd(647))
            {
                // The inner test uses the remainder by a second table value, so the XOR applies to
                // only a subset of the seeds below the threshold.
                if (seed % (ulong)ojvtzi.wdvcwd(508) < (ulong)ojvtzi.wdvcwd(17))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(648);
                }
                // The hash comes from formatted text. On .NET Core, string hash codes differ
                // between processes, so the hash's digit count, and with it the branch below, can
                // vary from run to run.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(649)).ToString(ojvtzh.wdvcvz(43355)).GetHashCode();
                // Concatenating an int with a string yields its decimal text, including any minus
                // sign. For example, a hash of -12345 contributes six characters and a hash of 7
                // only one, before the table string's length is added.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(43329))) < ojvtzi.wdvcwd(6))
                {
                    // The message embeds the reduced seed through a table-supplied format. Because
                    // the out variable is shared, Validate sees this assignment immediately.
                    message = string.Format(ojvtzh.wdvcvz(43340), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // The seed passed on is this step's reduced, possibly XORed value, so each step's
            // input depends on every earlier step.
            return LicenseStep02.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep02
    {
        /// <summary>
        /// Same contract as LicenseStep01.Check; the incoming seed has already been reduced and
        /// possibly XORed by that step.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            // The seed can grow only through an XOR, and each new modulus bounds it again before
            // any test runs.
            seed %= (ulong)ojvtzi.wdvcwd(650);
            if (seed < (ulong)ojvtzi.wdvcwd(651))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(601) < (ulong)ojvtzi.wdvcwd(14))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(652);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(523)).ToString(ojvtzh.wdvcvz(43361)).GetHashCode();
                // As in every step, only the character count of the hash text plus a table string
                // decides the early exit.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(43367))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(43374), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep03 without touching message, so a later step or ojvtmq.wwjrdt
            // supplies it.
            return LicenseStep03.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep03
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            // For example, with a modulus of 50, a forwarded seed of 134 becomes 34, and the
            // threshold test below then compares 34.
            seed %= (ulong)ojvtzi.wdvcwd(653);
            if (seed < (ulong)ojvtzi.wdvcwd(654))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(19) < (ulong)ojvtzi.wdvcwd(17))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(655);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(656)).ToString(ojvtzh.wdvcvz(43422)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(43392))) < ojvtzi.wdvcwd(6))
                {
                    // Earlier steps assign message only on their own early exits, so on this path
                    // this is the first text written to it.
                    message = string.Format(ojvtzh.wdvcvz(43404), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep04 with the seed this step produced.
            return LicenseStep04.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep04
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(657);
            if (seed < (ulong)ojvtzi.wdvcwd(658))
            {
                // When the XOR below applies, its result may exceed this step's modulus;
                // LicenseStep05 reduces the seed again before testing it.
                if (seed % (ulong)ojvtzi.wdvcwd(659) < (ulong)ojvtzi.wdvcwd(7))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(660);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(661)).ToString(ojvtzh.wdvcvz(43425)).GetHashCode();
                // The format string comes from an index specific to this step, so a table change
                // can alter which steps stop early.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(43431))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(43474), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep05 with the seed this step produced.
            return LicenseStep05.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep05
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(662);
            if (seed < (ulong)ojvtzi.wdvcwd(663))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(105) < (ulong)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(664);
                }
                // A format string that ToString rejects throws FormatException here, and Validate
                // turns it into a LicensingException carrying any message text already written.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(395)).ToString(ojvtzh.wdvcvz(43463)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(43469))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(43508), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep06 with the seed this step produced.
            return LicenseStep06.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep06
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(665);
            // The threshold is a separate table value from the modulus, so the inner block may run
            // for every reduced seed or for none of them.
            if (seed < (ulong)ojvtzi.wdvcwd(666))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(667) < (ulong)ojvtzi.wdvcwd(7))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(668);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(669)).ToString(ojvtzh.wdvcvz(43497)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(43503))) < ojvtzi.wdvcwd(6))
                {
                    // The message format index for this step lies outside the range used by the
                    // neighbouring steps' format indices.
                    message = string.Format(ojvtzh.wdvcvz(46618), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep07 with the seed this step produced.
            return LicenseStep07.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep07
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            // For example, with a modulus of 9, a forwarded seed of 34 becomes 7, and the
            // threshold test below then sees 7.
            seed %= (ulong)ojvtzi.wdvcwd(670);
            if (seed < (ulong)ojvtzi.wdvcwd(671))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(672) < (ulong)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(673);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(674)).ToString(ojvtzh.wdvcvz(46607)).GetHashCode();
                // The character count includes the leading minus sign of a negative hash, so
                // hashes with the same magnitude and different signs can branch differently.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46645))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46651), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep08 with the seed this step produced.
            return LicenseStep08.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep08
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(675);
            if (seed < (ulong)ojvtzi.wdvcwd(676))
            {
                // The remainder test makes the XOR depend on the seed's residue, not on its size.
                if (seed % (ulong)ojvtzi.wdvcwd(388) < (ulong)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(677);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(678)).ToString(ojvtzh.wdvcvz(46639)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46673))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46684), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep09 with the seed this step produced.
            return LicenseStep09.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep09
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(679);
            if (seed < (ulong)ojvtzi.wdvcwd(680))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(681) < (ulong)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(682);
                }
                // The remainder here uses the value at index 309 and not a step-specific index, so
                // it is shared with any other code that reads that entry.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(309)).ToString(ojvtzh.wdvcvz(46705)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46711))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46718), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep10 with the seed this step produced.
            return LicenseStep10.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep10
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(683);
            if (seed < (ulong)ojvtzi.wdvcwd(684))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(685) < (ulong)ojvtzi.wdvcwd(14))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(686);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(687)).ToString(ojvtzh.wdvcvz(46739)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46745))) < ojvtzi.wdvcwd(6))
                {
                    // The seed in the message is the value after the optional XOR, not the value
                    // this step received.
                    message = string.Format(ojvtzh.wdvcvz(46720), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep11 with the seed this step produced.
            return LicenseStep11.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep11
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(688);
            if (seed < (ulong)ojvtzi.wdvcwd(689))
            {
                // The inner bound comes from the value at index 114, which no other step in this
                // chain uses.
                if (seed % (ulong)ojvtzi.wdvcwd(690) < (ulong)ojvtzi.wdvcwd(114))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(691);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(692)).ToString(ojvtzh.wdvcvz(46772)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46778))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46757), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep12 with the seed this step produced.
            return LicenseStep12.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep12
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(693);
            if (seed < (ulong)ojvtzi.wdvcwd(694))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(230) < (ulong)ojvtzi.wdvcwd(15))
                {
                    // The XOR operand at index 695 is the same one LicenseStep15 uses, so both
                    // steps flip the same bits when their tests pass.
                    seed ^= (ulong)ojvtzi.wdvcwd(695);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(696)).ToString(ojvtzh.wdvcvz(46810)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46784))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46794), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep13 with the seed this step produced.
            return LicenseStep13.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep13
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(697);
            if (seed < (ulong)ojvtzi.wdvcwd(698))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(699) < (ulong)ojvtzi.wdvcwd(17))
                {
                    // The XOR operand uses index 470, and the remainder below uses index 84; both
                    // sit outside this step's run of consecutive indices.
                    seed ^= (ulong)ojvtzi.wdvcwd(470);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(84)).ToString(ojvtzh.wdvcvz(46847)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46821))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46864), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep14 with the seed this step produced.
            return LicenseStep14.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep14
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(700);
            if (seed < (ulong)ojvtzi.wdvcwd(701))
            {
                // The inner bound reuses index 6, the same value every step compares the character
                // count against.
                if (seed % (ulong)ojvtzi.wdvcwd(702) < (ulong)ojvtzi.wdvcwd(6))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(703);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(704)).ToString(ojvtzh.wdvcvz(46853)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46859))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46898), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep15 with the seed this step produced.
            return LicenseStep15.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep15
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(705);
            // The threshold is read from index 30 and not from a step-specific index.
            if (seed < (ulong)ojvtzi.wdvcwd(30))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(706) < (ulong)ojvtzi.wdvcwd(14))
                {
                    // XORs with the same table entry as LicenseStep12.
                    seed ^= (ulong)ojvtzi.wdvcwd(695);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(707)).ToString(ojvtzh.wdvcvz(46886)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46892))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46936), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep16 with the seed this step produced.
            return LicenseStep16.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep16
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(708);
            if (seed < (ulong)ojvtzi.wdvcwd(709))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(710) < (ulong)ojvtzi.wdvcwd(14))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(711);
                }
                // The remainder uses the value at index 108, and the format string comes from this
                // step's own index.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(108)).ToString(ojvtzh.wdvcvz(46925)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(46963))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46973), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep17 with the seed this step produced.
            return LicenseStep17.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep17
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(712);
            if (seed < (ulong)ojvtzi.wdvcwd(713))
            {
                // The inner bound is the value at index 4, the same one LicenseStep05,
                // LicenseStep07, LicenseStep09 and LicenseStep20 use.
                if (seed % (ulong)ojvtzi.wdvcwd(714) < (ulong)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(715);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(716)).ToString(ojvtzh.wdvcvz(46994)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(47000))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(46979), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep18 with the seed this step produced.
            return LicenseStep18.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep18
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(717);
            if (seed < (ulong)ojvtzi.wdvcwd(718))
            {
                // The inner bound is the value at index 68, which no other step in this chain
                // uses.
                if (seed % (ulong)ojvtzi.wdvcwd(719) < (ulong)ojvtzi.wdvcwd(68))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(720);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(721)).ToString(ojvtzh.wdvcvz(47032)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(47038))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(47017), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to LicenseStep19 with the seed this step produced.
            return LicenseStep19.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep19
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            seed %= (ulong)ojvtzi.wdvcwd(722);
            if (seed < (ulong)ojvtzi.wdvcwd(723))
            {
                // The inner bound is the value at index 8, which LicenseStep08 also uses.
                if (seed % (ulong)ojvtzi.wdvcwd(724) < (ulong)ojvtzi.wdvcwd(8))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(725);
                }
                int hash = (seed % (ulong)ojvtzi.wdvcwd(726)).ToString(ojvtzh.wdvcvz(47070)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(47044))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(47051), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Forwards to the last step, LicenseStep20.
            return LicenseStep20.Check(seed, licenseKey, product, out message);
        }
    }

    internal static class LicenseStep20
    {
        internal static bool Check(ulong seed, string licenseKey, ojvtgd product, out string message)
        {
            // The last reduction; its result, possibly XORed, is the seed ojvtmq.wwjrdt receives.
            seed %= (ulong)ojvtzi.wdvcwd(727);
            if (seed < (ulong)ojvtzi.wdvcwd(728))
            {
                if (seed % (ulong)ojvtzi.wdvcwd(729) < (ulong)ojvtzi.wdvcwd(4))
                {
                    seed ^= (ulong)ojvtzi.wdvcwd(730);
                }
                // The remainder uses the value at index 112 before formatting and hashing.
                int hash = (seed % (ulong)ojvtzi.wdvcwd(112)).ToString(ojvtzh.wdvcvz(47103)).GetHashCode();
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + ojvtzh.wdvcvz(47073))) < ojvtzi.wdvcwd(6))
                {
                    message = string.Format(ojvtzh.wdvcvz(47084), seed);
                    message.Substring(ojvtzi.wdvcwd(0), message.Length - ojvtzi.wdvcwd(1));
                    return ojvtzi.wdvcwd(0) != 0;
                }
            }
            // Whenever no step stopped early, the chain's result comes from ojvtmq.wwjrdt, which
            // must also assign the shared message through its out parameter.
            return ojvtmq.wwjrdt(seed, licenseKey, product, out message);
        }
    }
}
