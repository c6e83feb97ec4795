/*
 * Two chains of static stage classes pass a 64-bit seed from stage to stage. Each stage reduces
 * the seed by a modulus, may XOR it, formats it, and uses the length of the resulting text to
 * either stop early or call the next stage. LicenseGate.Validate starts the boolean chain,
 * LicenseCheckStage1 through LicenseCheckStage23, from a fixed seed and rethrows any exception
 * raised along the way as a LicensingException for the given product. The void chain,
 * LicenseReportStage1 through LicenseReportStage5, ends by calling oxyivn.exibny with the key and
 * product unless the shared isSuppressed flag is set. Every number and string used comes from the
 * oxyjch.gvdrlk and oxyjcg.gvdrlh lookups, so those tables decide which branch each stage takes.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Entry stage of the void chain. It either returns quietly or forwards the updated seed to
    /// LicenseReportStage2. None of the five report stages catches exceptions, so a zero modulus
    /// from the lookup reaches the caller as a DivideByZeroException.
    /// </summary>
    internal static class LicenseReportStage1
    {
        internal static void Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            // After this step the seed lies between zero and the modulus minus one; with a modulus
            // of 1000, for example, a seed of 123456 becomes 456.
            seed = seed % (UInt64)oxyjch.gvdrlk(511);
            // A seed at or above this bound skips the XOR and length test and goes straight to the
            // next stage in its reduced form.
            if (seed < (UInt64)oxyjch.gvdrlk(512))
            {
                // The XOR can leave the seed larger than the modulus just applied; the next stage
                // reduces it again before using it, so no stage relies on the range left by the
                // previous one.
                if (seed % (UInt64)oxyjch.gvdrlk(513) < (UInt64)oxyjch.gvdrlk(19))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(514);
                }

                // String.GetHashCode is randomized per process on .NET Core and later, so on those
                // runtimes the hash, and the length tested next, can differ between runs for the
                // same seed.
                int num = (seed % (UInt64)oxyjch.gvdrlk(515)).ToString(oxyjcg.gvdrlh(42716)).GetHashCode();
                // Counting the char array gives the string length. The text of an int is 1 to 11
                // characters long ("-2147483648" is 11), so the early return depends on that
                // length plus the suffix length against the gvdrlk(7) threshold.
                if ((num.ToString() + oxyjcg.gvdrlh(42714)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return;
            }

            // Reached either when the seed was at or above the bound or when the length test did
            // not trigger a return; the seed passed on may be the XOR-ed value.
            LicenseReportStage2.Advance(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Second void stage. It has the same shape as the first but uses its own lookup indices, and
    /// it receives whatever seed stage one produced.
    /// </summary>
    internal static class LicenseReportStage2
    {
        internal static void Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            // The reduction is applied to the incoming value, so the result depends on whether
            // stage one's XOR was applied.
            seed = seed % (UInt64)oxyjch.gvdrlk(516);
            if (seed < (UInt64)oxyjch.gvdrlk(517))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(518) < (UInt64)oxyjch.gvdrlk(9))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(519);
                }

                // Here, too, the hashed text feeds only the length test below; the hash value
                // itself is discarded.
                int num = (seed % (UInt64)oxyjch.gvdrlk(70)).ToString(oxyjcg.gvdrlh(47405)).GetHashCode();
                if ((num.ToString() + oxyjcg.gvdrlh(47403)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return;
            }

            // Forwards the seed to the third stage under the same conditions as stage one.
            LicenseReportStage3.Advance(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Third void stage. Its early-return test uses the same gvdrlk(7) threshold as the others, so
    /// changing that table entry changes every stage's length test together.
    /// </summary>
    internal static class LicenseReportStage3
    {
        internal static void Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(520);
            if (seed < (UInt64)oxyjch.gvdrlk(521))
            {
                // The remainder here is compared against gvdrlk(7), the same entry used as the
                // length threshold below.
                if (seed % (UInt64)oxyjch.gvdrlk(522) < (UInt64)oxyjch.gvdrlk(7))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(523);
                }

                int num = (seed % (UInt64)oxyjch.gvdrlk(447)).ToString(oxyjcg.gvdrlh(47422)).GetHashCode();
                if ((num.ToString() + oxyjcg.gvdrlh(47412)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return;
            }

            // The seed passed on has been reduced by this stage's modulus, plus the XOR if it was
            // applied.
            LicenseReportStage4.Advance(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Fourth void stage, the last before the stage that may call oxyivn.exibny.
    /// </summary>
    internal static class LicenseReportStage4
    {
        internal static void Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(524);
            if (seed < (UInt64)oxyjch.gvdrlk(525))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(526) < (UInt64)oxyjch.gvdrlk(41))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(527);
                }

                int num = (seed % (UInt64)oxyjch.gvdrlk(528)).ToString(oxyjcg.gvdrlh(47375)).GetHashCode();
                if ((num.ToString() + oxyjcg.gvdrlh(47365)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return;
            }

            // Only reached when this stage did not return early, so every stage before it must
            // also have forwarded the call.
            LicenseReportStage5.Advance(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Final void stage. Unlike the earlier stages, it mixes in the current time and the license
    /// key and keeps state between calls.
    /// </summary>
    internal static class LicenseReportStage5
    {
        internal static bool isSuppressed = false;
        internal static void Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            // DateTime.Now.Millisecond ranges from 0 to 999. The UInt64 addition is unchecked
            // unless the project enables checked arithmetic, so a seed near UInt64.MaxValue wraps
            // around instead of throwing.
            seed = seed + (UInt64) DateTime.Now.Millisecond;
            // The text built here places the license key between two lookup strings, so its length
            // and content depend on the caller's key as well as on the seed.
            string num = seed.ToString() + oxyjcg.gvdrlh(47363) + licenseKey + oxyjcg.gvdrlh(47385);
            if (!isSuppressed)
            {
                // Evaluated only while the flag is false, so a true result sticks for the rest of
                // the process. A false result is re-tested on each later call with a fresh
                // millisecond value.
                isSuppressed = num == (seed.ToString(oxyjcg.gvdrlh(47378)));
            }

            // Checked after the assignment, so a call that sets the flag also returns without
            // calling oxyivn.exibny.
            if (isSuppressed)
                return;
            // Runs only while the flag is false, passing the key and product through unchanged.
            oxyivn.exibny(licenseKey, product);
        }
    }

    /// <summary>
    /// Boolean entry point for the check chain. It is the only member here that converts failures
    /// into LicensingException.
    /// </summary>
    internal static class LicenseGate
    {
        public static bool Validate(string licenseKey, oxyilj product)
        {
            try
            {
                // The seed arithmetic in the check stages never uses the key or product. For a
                // given lookup table, which stage decides the result depends only on this starting
                // constant and the format strings; the key and product are simply carried to
                // oxyirb.psnxkr at the end.
                UInt64 num = (UInt64) oxyjch.gvdrlk(529);
                // The whole chain runs inside this try, so an exception from any of the 23 stages
                // or from oxyirb.psnxkr is caught here.
                return LicenseCheckStage1.Advance(num, licenseKey, product);
            }
            catch (Exception ex)
            {
                // A null message becomes an empty string before trimming, so the new exception
                // always gets a non-null message. The original exception is not passed to the
                // shown constructor, so its type and stack trace are lost.
                throw new LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }

    /// <summary>
    /// First boolean stage. It returns the shared early result or the result of the rest of the
    /// chain.
    /// </summary>
    internal static class LicenseCheckStage1
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(530);
            // The UInt64 seed and the lookup value are widened to decimal for this comparison. The
            // conversion is exact for every UInt64, so the outcome matches an integer comparison.
            if (seed < (decimal)oxyjch.gvdrlk(531))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(532) < (UInt64)oxyjch.gvdrlk(533))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(534);
                }

                // Unlike the report stages, this text is the formatted seed itself rather than a
                // hash, so its length is the same on every run for a given seed and format.
                string num = (seed % (UInt64)oxyjch.gvdrlk(535)).ToString(oxyjcg.gvdrlh(47464));
                // Every check stage returns this same expression on early exit, so an early result
                // does not depend on which stage stopped the chain.
                if ((num + oxyjcg.gvdrlh(47466)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            // The stage's result is returned unchanged, so the final boolean travels back up
            // through every stage to Validate.
            return LicenseCheckStage2.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage2
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            // Applied to whatever stage one produced, including the XOR if its condition held.
            seed = seed % (UInt64)oxyjch.gvdrlk(536);
            if (seed < (decimal)oxyjch.gvdrlk(537))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(538) < (UInt64)oxyjch.gvdrlk(539))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(540);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(541)).ToString(oxyjcg.gvdrlh(47473));
                if ((num + oxyjcg.gvdrlh(47439)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            // Reached only when the bound was not met or the length test did not return early.
            return LicenseCheckStage3.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage3
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(542);
            // Bound index 543 is also used by LicenseCheckStage7, so changing that table entry
            // affects both stages.
            if (seed < (decimal)oxyjch.gvdrlk(543))
            {
                // Index 145 is used as a modulus here and nowhere else in this chain; the
                // condition compares against gvdrlk(121).
                if (seed % (UInt64)oxyjch.gvdrlk(145) < (UInt64)oxyjch.gvdrlk(121))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(544);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(545)).ToString(oxyjcg.gvdrlh(47446));
                if ((num + oxyjcg.gvdrlh(47532)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage4.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage4
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(546);
            // Each check stage keeps the same four steps in the same order (reduce, bound test,
            // optional XOR, length test), so the seed after the XOR is always reduced again by the
            // next stage's modulus.
            if (seed < (decimal)oxyjch.gvdrlk(547))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(404) < (UInt64)oxyjch.gvdrlk(548))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(549);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(550)).ToString(oxyjcg.gvdrlh(47547));
                if ((num + oxyjcg.gvdrlh(47537)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage5.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage5
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(551);
            // Bound index 552 is reused by LicenseCheckStage12 as its comparison value, so one
            // table entry drives two different tests.
            if (seed < (decimal)oxyjch.gvdrlk(552))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(553) < (UInt64)oxyjch.gvdrlk(465))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(554);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(555)).ToString(oxyjcg.gvdrlh(47512));
                if ((num + oxyjcg.gvdrlh(47510)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage6.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage6
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(556);
            // Bound index 557 is shared with LicenseCheckStage10.
            if (seed < (decimal)oxyjch.gvdrlk(557))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(30) < (UInt64)oxyjch.gvdrlk(66))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(558);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(559)).ToString(oxyjcg.gvdrlh(47612));
                if ((num + oxyjcg.gvdrlh(47610)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage7.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage7
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(560);
            // Uses the same bound as LicenseCheckStage3, but applies it to a seed reduced by a
            // different modulus.
            if (seed < (decimal)oxyjch.gvdrlk(543))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(561) < (UInt64)oxyjch.gvdrlk(562))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(563);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(564)).ToString(oxyjcg.gvdrlh(47557));
                if ((num + oxyjcg.gvdrlh(47555)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage8.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage8
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(565);
            // The decimal widening here is exact for the same reason as in stage one.
            if (seed < (decimal)oxyjch.gvdrlk(566))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(567) < (UInt64)oxyjch.gvdrlk(568))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(569);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(570)).ToString(oxyjcg.gvdrlh(47146));
                if ((num + oxyjcg.gvdrlh(47136)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage9.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage9
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(571);
            // The modulus, bound and XOR indices are specific to this stage; only the early return
            // and the length threshold use entries shared across all stages.
            if (seed < (decimal)oxyjch.gvdrlk(572))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(573) < (UInt64)oxyjch.gvdrlk(57))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(574);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(575)).ToString(oxyjcg.gvdrlh(47119));
                if ((num + oxyjcg.gvdrlh(47109)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage10.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage10
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(576);
            // Shares bound index 557 with LicenseCheckStage6.
            if (seed < (decimal)oxyjch.gvdrlk(557))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(577) < (UInt64)oxyjch.gvdrlk(17))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(578);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(579)).ToString(oxyjcg.gvdrlh(47123));
                if ((num + oxyjcg.gvdrlh(47209)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage11.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage11
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(580);
            // The bound here comes from gvdrlk(42), a lower index than the neighbouring stages
            // use.
            if (seed < (decimal)oxyjch.gvdrlk(42))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(581) < (UInt64)oxyjch.gvdrlk(53))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(582);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(583)).ToString(oxyjcg.gvdrlh(47216));
                if ((num + oxyjcg.gvdrlh(47182)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage12.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage12
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(584);
            if (seed < (decimal)oxyjch.gvdrlk(585))
            {
                // The comparison value gvdrlk(552) is LicenseCheckStage5's bound.
                if (seed % (UInt64)oxyjch.gvdrlk(586) < (UInt64)oxyjch.gvdrlk(552))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(587);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(588)).ToString(oxyjcg.gvdrlh(47189));
                if ((num + oxyjcg.gvdrlh(47187)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage13.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage13
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(589);
            // Like every stage, the seed is reduced again before the bound test, so an XOR in the
            // previous stage cannot push the value past this stage's range.
            if (seed < (decimal)oxyjch.gvdrlk(590))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(591) < (UInt64)oxyjch.gvdrlk(365))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(592);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(593)).ToString(oxyjcg.gvdrlh(47289));
                if ((num + oxyjcg.gvdrlh(47287)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage14.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage14
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(594);
            // Bound index 595 is shared with LicenseCheckStage22.
            if (seed < (decimal)oxyjch.gvdrlk(595))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(596) < (UInt64)oxyjch.gvdrlk(597))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(598);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(599)).ToString(oxyjcg.gvdrlh(47262));
                if ((num + oxyjcg.gvdrlh(47252)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage15.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage15
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(600);
            // Bound index 601 appears only here.
            if (seed < (decimal)oxyjch.gvdrlk(601))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(602) < (UInt64)oxyjch.gvdrlk(76))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(603);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(604)).ToString(oxyjcg.gvdrlh(47331));
                if ((num + oxyjcg.gvdrlh(47353)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage16.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage16
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(605);
            // Index 606 serves as the bound; index 607 is the remainder's modulus here and the
            // comparison value in LicenseCheckStage22.
            if (seed < (decimal)oxyjch.gvdrlk(606))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(607) < (UInt64)oxyjch.gvdrlk(65))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(608);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(609)).ToString(oxyjcg.gvdrlh(47296));
                if ((num + oxyjcg.gvdrlh(47326)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage17.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage17
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(610);
            // The remainder divisor gvdrlk(612) and comparison gvdrlk(613) both appear only in
            // this stage.
            if (seed < (decimal)oxyjch.gvdrlk(611))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(612) < (UInt64)oxyjch.gvdrlk(613))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(614);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(615)).ToString(oxyjcg.gvdrlh(47909));
                if ((num + oxyjcg.gvdrlh(47911)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage18.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage18
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(616);
            // Bound index 267 is shared with LicenseCheckStage19, and comparison index 539 with
            // LicenseCheckStage2.
            if (seed < (decimal)oxyjch.gvdrlk(267))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(14) < (UInt64)oxyjch.gvdrlk(539))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(617);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(618)).ToString(oxyjcg.gvdrlh(47886));
                if ((num + oxyjcg.gvdrlh(47876)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage19.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage19
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(619);
            // Same bound as the previous stage, applied to a seed reduced by a different modulus.
            if (seed < (decimal)oxyjch.gvdrlk(267))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(620) < (UInt64)oxyjch.gvdrlk(505))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(621);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(622)).ToString(oxyjcg.gvdrlh(47891));
                if ((num + oxyjcg.gvdrlh(47977)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage20.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage20
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(623);
            // The bound comes from gvdrlk(27), another low-index entry.
            if (seed < (decimal)oxyjch.gvdrlk(27))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(624) < (UInt64)oxyjch.gvdrlk(58))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(625);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(626)).ToString(oxyjcg.gvdrlh(47984));
                if ((num + oxyjcg.gvdrlh(47950)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage21.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage21
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(627);
            // Bound index 602 is LicenseCheckStage15's remainder modulus.
            if (seed < (decimal)oxyjch.gvdrlk(602))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(628) < (UInt64)oxyjch.gvdrlk(629))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(630);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(631)).ToString(oxyjcg.gvdrlh(47957));
                if ((num + oxyjcg.gvdrlh(47955)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage22.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage22
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(632);
            // Shares bound index 595 with LicenseCheckStage14 and uses index 607 as the comparison
            // value.
            if (seed < (decimal)oxyjch.gvdrlk(595))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(633) < (UInt64)oxyjch.gvdrlk(607))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(634);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(635)).ToString(oxyjcg.gvdrlh(48058));
                if ((num + oxyjcg.gvdrlh(48052)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            return LicenseCheckStage23.Advance(seed, licenseKey, product);
        }
    }

    internal static class LicenseCheckStage23
    {
        internal static bool Advance(UInt64 seed, string licenseKey, oxyilj product)
        {
            seed = seed % (UInt64)oxyjch.gvdrlk(636);
            // Last length test in the chain; if it does not return early, the final decision
            // passes to oxyirb.psnxkr.
            if (seed < (decimal)oxyjch.gvdrlk(39))
            {
                if (seed % (UInt64)oxyjch.gvdrlk(637) < (UInt64)oxyjch.gvdrlk(638))
                {
                    seed = seed ^ (UInt64)oxyjch.gvdrlk(639);
                }

                string num = (seed % (UInt64)oxyjch.gvdrlk(640)).ToString(oxyjcg.gvdrlh(48003));
                if ((num + oxyjcg.gvdrlh(48029)).ToArray().Count() < oxyjch.gvdrlk(7))
                    return oxyjch.gvdrlk(0) != 0;
            }

            // Whenever no earlier stage exited, the result of this call becomes the value Validate
            // returns, and any exception it throws is converted to a LicensingException there.
            return oxyirb.psnxkr(seed, licenseKey, product);
        }
    }
}
