/*
 * Checks a license key for a product through a chain of 21 seed-arithmetic steps followed by a
 * final call. TryValidate takes a starting seed from oxyjch.gvdrlk and calls LicenseCheckStep01.
 * Each step reduces the seed by a modulus, may XOR it with a constant, and hashes the formatted
 * remainder. It then either returns early with a formatted message or passes the updated seed on,
 * and step 21 hands off to oxyiry.hlhjkh. Any exception raised along the chain is rethrown by
 * TryValidate as a LicensingException. LicenseKeyCheck.Validate is a separate entry that mixes the
 * current millisecond into its seed, keeps a static flag and otherwise calls oxyivn.exibnw.
 */
using System;
using System.Linq;
namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyCheck
    {
        /// <summary>
        /// Static, so it is shared by every caller in the process; the shown code only ever sets it
        /// to true, so once set it stays set for the process lifetime.
        /// </summary>
        internal static bool shortCircuit = false;
        /// <summary>
        /// Returns through one of two paths: the early path when shortCircuit is (or just became)
        /// true, or the result of oxyivn.exibnw for the key and product.
        /// </summary>
        internal static bool Validate(ulong seed, string licenseKey, oxyilj product)
        {
            // DateTime.Now.Millisecond is 0 to 999, so the seed differs with the moment of the
            // call; ulong addition is unchecked by default and wraps rather than throwing near
            // ulong.MaxValue.
            seed += (ulong)DateTime.Now.Millisecond;
            // The combined string starts with the seed's decimal digits and ends with the
            // formatted text built from the key and the seed's hash code.
            string combined = seed.ToString() + String.Format(oxyjcg.gvdrlh(48100), licenseKey, seed.GetHashCode());
            // The comparison runs only while the flag is false, so a later call can never clear a
            // flag that an earlier call set.
            if (!shortCircuit)
            {
                // True only when the concatenation exactly equals the seed formatted with the
                // given format string, compared by ordinal string equality.
                shortCircuit = combined == seed.ToString(oxyjcg.gvdrlh(48118));
            }
            if (shortCircuit)
            {
                // Substring throws ArgumentOutOfRangeException if the computed length is negative
                // or exceeds the string, and here nothing catches it.
                string decoy = String.Format(oxyjcg.gvdrlh(48076), seed.GetHashCode());
                decoy.Substring(oxyjch.gvdrlk(0), decoy.Length - oxyjch.gvdrlk(1));
                return oxyjch.gvdrlk(1) != 0;
            }
            // The normal path: the seed plays no part in this call, only the key and product are
            // passed on.
            return oxyivn.exibnw(licenseKey, product);
        }
    }

    /// <summary>
    /// Entry point for the step chain: converts any failure inside the chain into a
    /// LicensingException instead of letting raw exceptions escape.
    /// </summary>
    internal static class LicenseValidator
    {
        /// <summary>
        /// The out message is whatever the last step or the final call assigned, and the bool is
        /// that same call's result; failures surface as exceptions, not as a false return.
        /// </summary>
        public static bool TryValidate(string licenseKey, oxyilj product, out string message)
        {
            // Assigned before the try so that the catch block always has a value to build its
            // error text from, even if the chain throws before any step writes to it.
            message = oxyjcg.gvdrlh(16722);
            try
            {
                // An int cast to ulong is unchecked here, so a negative value from gvdrlk would
                // become a very large seed rather than fail.
                ulong seed = (ulong)oxyjch.gvdrlk(641);
                // Because message is an out parameter, each step writes straight into this local;
                // a step that assigns it and then throws leaves that text visible to the catch.
                return LicenseCheckStep01.Check(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // The thrown text is the current message, a separator string and the inner
                // exception's message, with leading and trailing whitespace removed by Trim; the
                // inner exception itself is not attached.
                throw new EvtaLiaware.Exceptions.LicensingException(product, (message + oxyjcg.gvdrlh(48069) + ex.Message).Trim());
            }
        }
    }

    /// <summary>
    /// First link of the chain. Every step has the same shape with its own constants: reduce, maybe
    /// XOR, test a hash length, then return early or forward.
    /// </summary>
    internal static class LicenseCheckStep01
    {
        /// <summary>
        /// Each step may change the seed before forwarding, so the value a step sees depends on
        /// every earlier step's modulus and XOR.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            // Modulo throws DivideByZeroException if the divisor is zero; otherwise the seed ends
            // up strictly below the divisor.
            seed %= (ulong)oxyjch.gvdrlk(642);
            // Seeds at or above this bound skip the XOR and hash test entirely and are forwarded
            // unchanged after the modulo.
            if (seed < (ulong)oxyjch.gvdrlk(643))
            {
                // A second remainder, taken by a different divisor, decides whether the XOR below
                // applies; the seed itself is not reduced by this test.
                if (seed % (ulong)oxyjch.gvdrlk(503) < (ulong)oxyjch.gvdrlk(21))
                {
                    // The XORed seed, not the reduced one, is what both the hash step and the next
                    // step receive.
                    seed ^= (ulong)oxyjch.gvdrlk(644);
                }

                // The remainder is formatted with a format string and hashed; on .NET Core and
                // later, string hash codes are randomized per process, so this value can differ
                // between runs.
                int hash = (seed % (ulong)oxyjch.gvdrlk(645)).ToString(oxyjcg.gvdrlh(48092)).GetHashCode();
                // Counts the characters of the hash digits plus a suffix. An int renders as 1 to
                // 11 characters, e.g. -2147483648 is 11, so the suffix length shifts where the
                // threshold falls.
                if ((hash.ToString() + oxyjcg.gvdrlh(48094)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    // Formats the current, possibly XORed, seed into the outgoing message before
                    // the early return.
                    message = String.Format(oxyjcg.gvdrlh(48081), seed);
                    // Substring throws ArgumentOutOfRangeException if the length is negative;
                    // TryValidate would then report this message along with the exception text.
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Reached when the bound test fails or the hash text is long enough; the seed is
            // passed on in its current form.
            return LicenseCheckStep02.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Same pattern as the previous step, with its own modulus, bound, XOR key and format strings.
    /// </summary>
    internal static class LicenseCheckStep02
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            // Reduces whatever the previous step forwarded, so this bound applies to an already
            // reduced seed.
            seed %= (ulong)oxyjch.gvdrlk(646);
            if (seed < (ulong)oxyjch.gvdrlk(647))
            {
                if (seed % (ulong)oxyjch.gvdrlk(597) < (ulong)oxyjch.gvdrlk(16))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(648);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(518)).ToString(oxyjcg.gvdrlh(47678)).GetHashCode();
                // The early return happens only when the hash string plus suffix is shorter than
                // the threshold; otherwise control moves on.
                if ((hash.ToString() + oxyjcg.gvdrlh(47668)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(47667), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 3 with the seed as modified here.
            return LicenseCheckStep03.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Third step; its XOR test divides by gvdrlk(22) and compares against gvdrlk(21).
    /// </summary>
    internal static class LicenseCheckStep03
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(649);
            if (seed < (ulong)oxyjch.gvdrlk(650))
            {
                if (seed % (ulong)oxyjch.gvdrlk(22) < (ulong)oxyjch.gvdrlk(21))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(651);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(652)).ToString(oxyjcg.gvdrlh(47647)).GetHashCode();
                // Same length test as the other steps, here with its own suffix string.
                if ((hash.ToString() + oxyjcg.gvdrlh(47641)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(47725), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 4.
            return LicenseCheckStep04.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Fourth step; its XOR condition compares against gvdrlk(9).
    /// </summary>
    internal static class LicenseCheckStep04
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(653);
            if (seed < (ulong)oxyjch.gvdrlk(654))
            {
                if (seed % (ulong)oxyjch.gvdrlk(655) < (ulong)oxyjch.gvdrlk(9))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(656);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(657)).ToString(oxyjcg.gvdrlh(47742)).GetHashCode();
                // The hash here comes from the remainder by gvdrlk(657).
                if ((hash.ToString() + oxyjcg.gvdrlh(47732)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(47695), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 5.
            return LicenseCheckStep05.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Fifth step; the XOR test divides by gvdrlk(99) and compares against gvdrlk(4).
    /// </summary>
    internal static class LicenseCheckStep05
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(658);
            // Only seeds below this bound take part in this step's early-return test.
            if (seed < (ulong)oxyjch.gvdrlk(659))
            {
                if (seed % (ulong)oxyjch.gvdrlk(99) < (ulong)oxyjch.gvdrlk(4))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(660);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(390)).ToString(oxyjcg.gvdrlh(47700)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(47698)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(47781), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 6.
            return LicenseCheckStep06.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Sixth step, with the same shape as the previous ones.
    /// </summary>
    internal static class LicenseCheckStep06
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(661);
            if (seed < (ulong)oxyjch.gvdrlk(662))
            {
                if (seed % (ulong)oxyjch.gvdrlk(663) < (ulong)oxyjch.gvdrlk(9))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(664);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(665)).ToString(oxyjcg.gvdrlh(47794)).GetHashCode();
                // The threshold gvdrlk(7) is the same in every step; only the suffix and hashed
                // text differ.
                if ((hash.ToString() + oxyjcg.gvdrlh(47752)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(47751), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 7.
            return LicenseCheckStep07.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Seventh step; the XOR condition compares against gvdrlk(4).
    /// </summary>
    internal static class LicenseCheckStep07
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(666);
            if (seed < (ulong)oxyjch.gvdrlk(667))
            {
                if (seed % (ulong)oxyjch.gvdrlk(668) < (ulong)oxyjch.gvdrlk(4))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(669);
                }

                // Hashes the remainder by gvdrlk(670) after the optional XOR.
                int hash = (seed % (ulong)oxyjch.gvdrlk(670)).ToString(oxyjcg.gvdrlh(47760)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(47854)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(47840), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 8.
            return LicenseCheckStep08.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Eighth step; the XOR test divides by gvdrlk(383) and compares against gvdrlk(10).
    /// </summary>
    internal static class LicenseCheckStep08
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(671);
            if (seed < (ulong)oxyjch.gvdrlk(672))
            {
                if (seed % (ulong)oxyjch.gvdrlk(383) < (ulong)oxyjch.gvdrlk(10))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(673);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(674)).ToString(oxyjcg.gvdrlh(47820)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(47818)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(47809), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 9.
            return LicenseCheckStep09.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Ninth step, with the same pattern as before.
    /// </summary>
    internal static class LicenseCheckStep09
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(675);
            if (seed < (ulong)oxyjch.gvdrlk(676))
            {
                if (seed % (ulong)oxyjch.gvdrlk(677) < (ulong)oxyjch.gvdrlk(4))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(678);
                }

                // The remainder is taken by gvdrlk(304) here.
                int hash = (seed % (ulong)oxyjch.gvdrlk(304)).ToString(oxyjcg.gvdrlh(48430)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48424)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48423), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 10.
            return LicenseCheckStep10.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Tenth step; its XOR condition compares against gvdrlk(16).
    /// </summary>
    internal static class LicenseCheckStep10
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(679);
            if (seed < (ulong)oxyjch.gvdrlk(680))
            {
                if (seed % (ulong)oxyjch.gvdrlk(681) < (ulong)oxyjch.gvdrlk(16))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(682);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(683)).ToString(oxyjcg.gvdrlh(48396)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48398)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48385), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 11.
            return LicenseCheckStep11.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Eleventh step; its XOR condition compares against gvdrlk(41).
    /// </summary>
    internal static class LicenseCheckStep11
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(684);
            if (seed < (ulong)oxyjch.gvdrlk(685))
            {
                if (seed % (ulong)oxyjch.gvdrlk(686) < (ulong)oxyjch.gvdrlk(41))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(687);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(688)).ToString(oxyjcg.gvdrlh(48493)).GetHashCode();
                // An early return here ends the chain, and no later step runs.
                if ((hash.ToString() + oxyjcg.gvdrlh(48491)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48482), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 12.
            return LicenseCheckStep12.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Twelfth step; the XOR key is gvdrlk(691), which step 15 also uses.
    /// </summary>
    internal static class LicenseCheckStep12
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(689);
            if (seed < (ulong)oxyjch.gvdrlk(690))
            {
                if (seed % (ulong)oxyjch.gvdrlk(225) < (ulong)oxyjch.gvdrlk(17))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(691);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(692)).ToString(oxyjcg.gvdrlh(48463)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48453)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48451), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 13.
            return LicenseCheckStep13.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Thirteenth step; the XOR key gvdrlk(465) and hash divisor gvdrlk(77) differ from the nearby
    /// steps.
    /// </summary>
    internal static class LicenseCheckStep13
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(693);
            if (seed < (ulong)oxyjch.gvdrlk(694))
            {
                if (seed % (ulong)oxyjch.gvdrlk(695) < (ulong)oxyjch.gvdrlk(21))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(465);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(77)).ToString(oxyjcg.gvdrlh(48552)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48550)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48573), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 14.
            return LicenseCheckStep14.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Fourteenth step; its XOR condition compares against gvdrlk(7), the same value used as the
    /// length threshold.
    /// </summary>
    internal static class LicenseCheckStep14
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(696);
            if (seed < (ulong)oxyjch.gvdrlk(697))
            {
                if (seed % (ulong)oxyjch.gvdrlk(698) < (ulong)oxyjch.gvdrlk(7))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(699);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(700)).ToString(oxyjcg.gvdrlh(48522)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48512)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48543), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 15.
            return LicenseCheckStep15.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Fifteenth step; its bound is gvdrlk(34) and its XOR key repeats step 12's gvdrlk(691).
    /// </summary>
    internal static class LicenseCheckStep15
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(701);
            if (seed < (ulong)oxyjch.gvdrlk(34))
            {
                if (seed % (ulong)oxyjch.gvdrlk(702) < (ulong)oxyjch.gvdrlk(16))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(691);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(703)).ToString(oxyjcg.gvdrlh(48619)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48613)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48633), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 16.
            return LicenseCheckStep16.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Sixteenth step; the hash divisor is gvdrlk(102).
    /// </summary>
    internal static class LicenseCheckStep16
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(704);
            if (seed < (ulong)oxyjch.gvdrlk(705))
            {
                if (seed % (ulong)oxyjch.gvdrlk(706) < (ulong)oxyjch.gvdrlk(16))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(707);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(102)).ToString(oxyjcg.gvdrlh(48582)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48604)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48602), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 17.
            return LicenseCheckStep17.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Seventeenth step; its XOR condition compares against gvdrlk(4).
    /// </summary>
    internal static class LicenseCheckStep17
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(708);
            if (seed < (ulong)oxyjch.gvdrlk(709))
            {
                if (seed % (ulong)oxyjch.gvdrlk(710) < (ulong)oxyjch.gvdrlk(4))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(711);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(712)).ToString(oxyjcg.gvdrlh(48167)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48161)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48180), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 18.
            return LicenseCheckStep18.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Eighteenth step; its XOR condition compares against gvdrlk(19).
    /// </summary>
    internal static class LicenseCheckStep18
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(713);
            if (seed < (ulong)oxyjch.gvdrlk(714))
            {
                if (seed % (ulong)oxyjch.gvdrlk(715) < (ulong)oxyjch.gvdrlk(19))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(716);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(717)).ToString(oxyjcg.gvdrlh(48129)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48159)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48146), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 19.
            return LicenseCheckStep19.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Nineteenth step; its XOR condition compares against gvdrlk(10).
    /// </summary>
    internal static class LicenseCheckStep19
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(718);
            if (seed < (ulong)oxyjch.gvdrlk(719))
            {
                if (seed % (ulong)oxyjch.gvdrlk(720) < (ulong)oxyjch.gvdrlk(10))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(721);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(722)).ToString(oxyjcg.gvdrlh(48255)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48245)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48200), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 20.
            return LicenseCheckStep20.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Twentieth step; the hash divisor is gvdrlk(106).
    /// </summary>
    internal static class LicenseCheckStep20
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(723);
            if (seed < (ulong)oxyjch.gvdrlk(724))
            {
                if (seed % (ulong)oxyjch.gvdrlk(725) < (ulong)oxyjch.gvdrlk(4))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(726);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(106)).ToString(oxyjcg.gvdrlh(48216)).GetHashCode();
                if ((hash.ToString() + oxyjcg.gvdrlh(48214)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48301), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // Forwards to step 21, the last in the chain.
            return LicenseCheckStep21.Check(seed, licenseKey, product, out message);
        }
    }

    /// <summary>
    /// Last step; instead of another step class, it hands the seed on to oxyiry.hlhjkh.
    /// </summary>
    internal static class LicenseCheckStep21
    {
        internal static bool Check(ulong seed, string licenseKey, oxyilj product, out string message)
        {
            seed %= (ulong)oxyjch.gvdrlk(727);
            if (seed < (ulong)oxyjch.gvdrlk(728))
            {
                if (seed % (ulong)oxyjch.gvdrlk(729) < (ulong)oxyjch.gvdrlk(9))
                {
                    seed ^= (ulong)oxyjch.gvdrlk(730);
                }

                int hash = (seed % (ulong)oxyjch.gvdrlk(731)).ToString(oxyjcg.gvdrlh(48318)).GetHashCode();
                // If this test fails, the outcome and message come entirely from the final call
                // below.
                if ((hash.ToString() + oxyjcg.gvdrlh(48312)).ToArray().Count() < oxyjch.gvdrlk(7))
                {
                    message = String.Format(oxyjcg.gvdrlh(48311), seed);
                    message.Substring(oxyjch.gvdrlk(0), message.Length - oxyjch.gvdrlk(1));
                    return oxyjch.gvdrlk(0) != 0;
                }
            }
            // The seed reaching this call has passed through all 21 reductions and any XORs that
            // applied, and its result becomes TryValidate's result.
            return oxyiry.hlhjkh(seed, licenseKey, product, out message);
        }
    }

}
