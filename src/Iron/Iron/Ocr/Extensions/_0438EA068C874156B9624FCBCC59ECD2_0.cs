/*
 * Two chains of static stages pass a ulong seed, a license key and an ojvtgd product value from
 * one stage to the next. Each stage reduces the seed by a modulus, may XOR it, formats a residue
 * and tests the length of the result. It then either stops early or hands the transformed seed to
 * the following stage. The reporting chain runs LicenseReportStage1 through LicenseReportStage6
 * and, unless the static suppressed flag is set, ends in ojvtqg.airdez. The validation chain
 * starts at LicenseValidator.Validate, runs LicenseValidationStage1 through
 * LicenseValidationStage22, ends in ojvtlt.scejxk, and turns any exception along the way into a
 * LicensingException.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

#pragma warning disable 1591, 168, 169, 618

/// <summary>
/// First reporting stage, where callers enter the chain with their own seed. Each later stage sees
/// the seed only through its argument, so the only change it receives is the value the previous
/// stage forwards.
/// </summary>
internal static class LicenseReportStage1
{
    /// <summary>
    /// Returns nothing; the only effect of the chain is whether LicenseReportStage6 is reached and
    /// what that stage then does.
    /// </summary>
    internal static void Forward(ulong seed, string licenseKey, ojvtgd product)
    {
        // Reduces the seed to the range below the modulus; for example, a seed of 1000 with a
        // modulus of 97 becomes 30. A zero modulus would throw DivideByZeroException, and nothing
        // in this chain catches it.
        seed %= (ulong)ojvtzi.wdvcwd(511);
        // Only seeds below this bound go through the early-exit test; larger residues pass
        // straight to the next stage, changed only by the modulo above.
        if (seed < (ulong)ojvtzi.wdvcwd(512))
        {
            // A second residue of the seed decides whether the XOR below is applied, so the
            // forwarded seed depends on both this cut and the bound above.
            if (seed % (ulong)ojvtzi.wdvcwd(513) < (ulong)ojvtzi.wdvcwd(7))
            {
                // XOR flips bits of the seed; for example, 30 XOR 5 gives 27. The result may
                // exceed the modulus applied above, and the next stage reduces it again with its
                // own modulus.
                seed ^= (ulong)ojvtzi.wdvcwd(514);
            }
            // The residue is formatted with a format string from ojvtzh.wdvcvz and then hashed
            // with string.GetHashCode. On runtimes that randomize string hashing, this value, and
            // so the test below, can differ between processes.
            var hash = (seed % (ulong)ojvtzi.wdvcwd(515)).ToString(ojvtzh.wdvcvz(43562)).GetHashCode();
            // Counting the char array gives the length of the concatenated string. An int rendered
            // as text has 1 to 11 characters (for example, -123456 gives 7), and the suffix length
            // is added to that.
            if ((hash.ToString() + ojvtzh.wdvcvz(43600)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                // Stopping here means no later stage and no call to ojvtqg.airdez runs for this
                // call.
                return;
            }
        }
        // Forwards the reduced and possibly XORed seed, not the value the caller passed in.
        LicenseReportStage2.Forward(seed, licenseKey, product);
    }
}

/// <summary>
/// Same shape as LicenseReportStage1, with its own modulus, bounds, XOR mask and strings taken from
/// different ojvtzi.wdvcwd and ojvtzh.wdvcvz indices.
/// </summary>
internal static class LicenseReportStage2
{
    internal static void Forward(ulong seed, string licenseKey, ojvtgd product)
    {
        // The seed arriving here is whatever LicenseReportStage1 forwarded, possibly already
        // XORed, so this modulus works on that value.
        seed %= (ulong)ojvtzi.wdvcwd(516);
        if (seed < (ulong)ojvtzi.wdvcwd(517))
        {
            // Threshold index 68 differs from the index 7 used in the first stage, so the XOR here
            // is selected by a different cut on the residue.
            if (seed % (ulong)ojvtzi.wdvcwd(518) < (ulong)ojvtzi.wdvcwd(68))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(519);
            }
            var hash = (seed % (ulong)ojvtzi.wdvcwd(520)).ToString(ojvtzh.wdvcvz(43611)).GetHashCode();
            if ((hash.ToString() + ojvtzh.wdvcvz(43585)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return;
            }
        }
        // Reached only when the early-exit test fails or the seed was at or above the bound.
        LicenseReportStage3.Forward(seed, licenseKey, product);
    }
}

/// <summary>
/// Third reporting stage; it keeps the same order of modulo, conditional XOR and length test as the
/// first two stages.
/// </summary>
internal static class LicenseReportStage3
{
    internal static void Forward(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(521);
        if (seed < (ulong)ojvtzi.wdvcwd(522))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(523) < (ulong)ojvtzi.wdvcwd(7))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(524);
            }
            var hash = (seed % (ulong)ojvtzi.wdvcwd(78)).ToString(ojvtzh.wdvcvz(43596)).GetHashCode();
            if ((hash.ToString() + ojvtzh.wdvcvz(43634)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return;
            }
        }
        LicenseReportStage4.Forward(seed, licenseKey, product);
    }
}

/// <summary>
/// Fourth reporting stage; its XOR threshold uses the same index (6) as the length bound below.
/// </summary>
internal static class LicenseReportStage4
{
    internal static void Forward(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(525);
        if (seed < (ulong)ojvtzi.wdvcwd(526))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(527) < (ulong)ojvtzi.wdvcwd(6))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(528);
            }
            var hash = (seed % (ulong)ojvtzi.wdvcwd(452)).ToString(ojvtzh.wdvcvz(43641)).GetHashCode();
            if ((hash.ToString() + ojvtzh.wdvcvz(43643)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return;
            }
        }
        LicenseReportStage5.Forward(seed, licenseKey, product);
    }
}

/// <summary>
/// Fifth reporting stage and the last one that can end the chain early; past it,
/// LicenseReportStage6 always runs.
/// </summary>
internal static class LicenseReportStage5
{
    internal static void Forward(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(529);
        if (seed < (ulong)ojvtzi.wdvcwd(530))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(531) < (ulong)ojvtzi.wdvcwd(114))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(532);
            }
            var hash = (seed % (ulong)ojvtzi.wdvcwd(533)).ToString(ojvtzh.wdvcvz(43622)).GetHashCode();
            if ((hash.ToString() + ojvtzh.wdvcvz(43628)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return;
            }
        }
        // Hands over to the stage that builds the text and may call ojvtqg.airdez.
        LicenseReportStage6.Forward(seed, licenseKey, product);
    }
}

/// <summary>
/// Final reporting stage. It has no modulo or length test of its own and is gated only by the
/// shared suppressed flag.
/// </summary>
internal static class LicenseReportStage6
{
    /// <summary>
    /// Static, starts false and is never reset in this class. Once a call sets it to true, every
    /// later call in the process returns before ojvtqg.airdez.
    /// </summary>
    internal static bool suppressed;
    internal static void Forward(ulong seed, string licenseKey, ojvtgd product)
    {
        // Adds the current millisecond (0 to 999), so the same incoming seed can yield different
        // text on each call; for example, seed 40 at millisecond 250 becomes 290. The ulong
        // addition wraps silently in an unchecked context.
        seed += (ulong)System.DateTime.Now.Millisecond;
        // Concatenates the seed digits, a prefix string, the license key and a suffix string; a
        // null licenseKey concatenates as empty.
        var text = seed.ToString() + ojvtzh.wdvcvz(43670) + licenseKey + ojvtzh.wdvcvz(43676);
        if (!suppressed)
        {
            // Evaluated only while the flag is still false, so a true value is kept. It becomes
            // true only when the built text equals the seed formatted with another string from
            // ojvtzh.wdvcvz.
            suppressed = text == seed.ToString(ojvtzh.wdvcvz(43657));
        }
        if (suppressed)
        {
            return;
        }
        // Only the license key and product are passed on; the seed used above is dropped here.
        ojvtqg.airdez(licenseKey, product);
    }
}

/// <summary>
/// Entry point of the validation chain. It supplies the starting seed itself, so callers pass only
/// the key and the product.
/// </summary>
internal static class LicenseValidator
{
    /// <summary>
    /// Returns the value from whichever stage stops first: either an early-exit value or the result
    /// of ojvtlt.scejxk at the end of the chain.
    /// </summary>
    public static bool Validate(string licenseKey, ojvtgd product)
    {
        try
        {
            // The starting seed is the same on every call, and no validation stage reads the
            // clock. For a given key and product, the stages therefore take the same path each
            // time.
            ulong seed = (ulong)ojvtzi.wdvcwd(534);
            return LicenseValidationStage1.Check(seed, licenseKey, product);
        }
        catch (Exception ex)
        {
            // Any exception from any stage or from ojvtlt.scejxk, including DivideByZeroException
            // from a zero modulus, surfaces as a LicensingException for the product. A null
            // message becomes empty, and surrounding whitespace is trimmed.
            throw new EvtaLiaware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
        }
    }
}

/// <summary>
/// The validation stages follow the reporting pattern but return a bool instead of void and chain
/// through 22 stages.
/// </summary>
internal static class LicenseValidationStage1
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        // Reduces the fixed starting seed; every later stage works only on the value this produces
        // and forwards.
        seed %= (ulong)ojvtzi.wdvcwd(535);
        // Both sides are compared as decimal, which represents every ulong exactly, rather than as
        // ulong as in the reporting stages.
        if (seed < (decimal)ojvtzi.wdvcwd(536))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(537) < (ulong)ojvtzi.wdvcwd(538))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(539);
            }
            // Unlike the reporting stages, the formatted residue is tested directly, without
            // GetHashCode, so the outcome depends only on the seed and the format string.
            var digits = (seed % (ulong)ojvtzi.wdvcwd(540)).ToString(ojvtzh.wdvcvz(43663));
            // The char count equals the length of the residue text plus the suffix string.
            if ((digits + ojvtzh.wdvcvz(43701)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                // The early exit returns the comparison of ojvtzi.wdvcwd(0) with zero; no later
                // stage and no call to ojvtlt.scejxk runs.
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        // Passes the transformed seed on, so the next stage's residues depend on every step above.
        return LicenseValidationStage2.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Second validation stage; it receives the seed after the first stage's modulo and optional XOR.
/// </summary>
internal static class LicenseValidationStage2
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(541);
        if (seed < (decimal)ojvtzi.wdvcwd(542))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(543) < (ulong)ojvtzi.wdvcwd(544))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(545);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(546)).ToString(ojvtzh.wdvcvz(43688));
            if ((digits + ojvtzh.wdvcvz(43690)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage3.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// The XOR choice here uses indices 150 and 104, outside the consecutive run this stage uses for
/// its other constants.
/// </summary>
internal static class LicenseValidationStage3
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(547);
        if (seed < (decimal)ojvtzi.wdvcwd(548))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(150) < (ulong)ojvtzi.wdvcwd(104))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(549);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(550)).ToString(ojvtzh.wdvcvz(43713));
            if ((digits + ojvtzh.wdvcvz(43719)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage4.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Fourth validation stage, with the same steps under its own constants.
/// </summary>
internal static class LicenseValidationStage4
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(551);
        if (seed < (decimal)ojvtzi.wdvcwd(552))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(409) < (ulong)ojvtzi.wdvcwd(553))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(554);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(555)).ToString(ojvtzh.wdvcvz(43774));
            if ((digits + ojvtzh.wdvcvz(43748)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage5.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Its bound index 557 reappears as the XOR threshold in LicenseValidationStage12.
/// </summary>
internal static class LicenseValidationStage5
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(556);
        if (seed < (decimal)ojvtzi.wdvcwd(557))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(558) < (ulong)ojvtzi.wdvcwd(470))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(559);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(560)).ToString(ojvtzh.wdvcvz(43803));
            if ((digits + ojvtzh.wdvcvz(43777)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage6.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Its bound index 562 is reused by LicenseValidationStage10.
/// </summary>
internal static class LicenseValidationStage6
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(561);
        if (seed < (decimal)ojvtzi.wdvcwd(562))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(26) < (ulong)ojvtzi.wdvcwd(74))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(563);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(564)).ToString(ojvtzh.wdvcvz(43827));
            if ((digits + ojvtzh.wdvcvz(43829)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage7.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// The bound shares index 548 with LicenseValidationStage3, so both stages apply the same upper
/// limit to their own residues.
/// </summary>
internal static class LicenseValidationStage7
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(565);
        if (seed < (decimal)ojvtzi.wdvcwd(548))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(566) < (ulong)ojvtzi.wdvcwd(567))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(568);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(569)).ToString(ojvtzh.wdvcvz(43820));
            if ((digits + ojvtzh.wdvcvz(43858)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage8.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Eighth validation stage; the seed reaching it has passed seven modulo reductions.
/// </summary>
internal static class LicenseValidationStage8
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(570);
        if (seed < (decimal)ojvtzi.wdvcwd(571))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(572) < (ulong)ojvtzi.wdvcwd(573))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(574);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(575)).ToString(ojvtzh.wdvcvz(43849));
            if ((digits + ojvtzh.wdvcvz(43855)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage9.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Its XOR threshold uses index 57, outside this stage's consecutive constants.
/// </summary>
internal static class LicenseValidationStage9
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(576);
        if (seed < (decimal)ojvtzi.wdvcwd(577))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(578) < (ulong)ojvtzi.wdvcwd(57))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(579);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(580)).ToString(ojvtzh.wdvcvz(43874));
            if ((digits + ojvtzh.wdvcvz(43876)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage10.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// The bound reuses index 562 from LicenseValidationStage6.
/// </summary>
internal static class LicenseValidationStage10
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(581);
        if (seed < (decimal)ojvtzi.wdvcwd(562))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(582) < (ulong)ojvtzi.wdvcwd(15))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(583);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(584)).ToString(ojvtzh.wdvcvz(43930));
            if ((digits + ojvtzh.wdvcvz(43904)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage11.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// The bound comes from index 60 rather than from this stage's own run of indices.
/// </summary>
internal static class LicenseValidationStage11
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(585);
        if (seed < (decimal)ojvtzi.wdvcwd(60))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(586) < (ulong)ojvtzi.wdvcwd(46))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(587);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(588)).ToString(ojvtzh.wdvcvz(43959));
            if ((digits + ojvtzh.wdvcvz(43965)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage12.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// The XOR threshold uses index 557, the value LicenseValidationStage5 uses as its bound.
/// </summary>
internal static class LicenseValidationStage12
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(589);
        if (seed < (decimal)ojvtzi.wdvcwd(590))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(591) < (ulong)ojvtzi.wdvcwd(557))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(592);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(593)).ToString(ojvtzh.wdvcvz(43988));
            if ((digits + ojvtzh.wdvcvz(43994)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage13.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// The bound uses index 64, and the XOR threshold uses index 370.
/// </summary>
internal static class LicenseValidationStage13
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(594);
        if (seed < (decimal)ojvtzi.wdvcwd(64))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(595) < (ulong)ojvtzi.wdvcwd(370))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(596);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(597)).ToString(ojvtzh.wdvcvz(44016));
            if ((digits + ojvtzh.wdvcvz(44022)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage14.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Shares bound index 599 with LicenseValidationStage22.
/// </summary>
internal static class LicenseValidationStage14
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(598);
        if (seed < (decimal)ojvtzi.wdvcwd(599))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(600) < (ulong)ojvtzi.wdvcwd(601))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(602);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(603)).ToString(ojvtzh.wdvcvz(44013));
            if ((digits + ojvtzh.wdvcvz(43027)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage15.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Its XOR threshold comes from index 83.
/// </summary>
internal static class LicenseValidationStage15
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(604);
        if (seed < (decimal)ojvtzi.wdvcwd(605))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(606) < (ulong)ojvtzi.wdvcwd(83))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(607);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(608)).ToString(ojvtzh.wdvcvz(43018));
            if ((digits + ojvtzh.wdvcvz(43056)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage16.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Its XOR threshold comes from index 73.
/// </summary>
internal static class LicenseValidationStage16
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(609);
        if (seed < (decimal)ojvtzi.wdvcwd(610))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(611) < (ulong)ojvtzi.wdvcwd(73))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(612);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(613)).ToString(ojvtzh.wdvcvz(43047));
            if ((digits + ojvtzh.wdvcvz(43053)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage17.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Seventeenth validation stage; it takes all of its constants from consecutive indices.
/// </summary>
internal static class LicenseValidationStage17
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(614);
        if (seed < (decimal)ojvtzi.wdvcwd(615))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(616) < (ulong)ojvtzi.wdvcwd(617))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(618);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(619)).ToString(ojvtzh.wdvcvz(43076));
            if ((digits + ojvtzh.wdvcvz(43082)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage18.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// The bound uses index 272, the same as LicenseValidationStage19, and the XOR modulus uses index
/// 12.
/// </summary>
internal static class LicenseValidationStage18
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(620);
        if (seed < (decimal)ojvtzi.wdvcwd(272))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(12) < (ulong)ojvtzi.wdvcwd(544))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(621);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(622)).ToString(ojvtzh.wdvcvz(43105));
            if ((digits + ojvtzh.wdvcvz(43111)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage19.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Shares bound index 272 with the previous stage, so both cut their own residues at the same
/// limit.
/// </summary>
internal static class LicenseValidationStage19
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(623);
        if (seed < (decimal)ojvtzi.wdvcwd(272))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(624) < (ulong)ojvtzi.wdvcwd(510))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(625);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(626)).ToString(ojvtzh.wdvcvz(43166));
            if ((digits + ojvtzh.wdvcvz(43140)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage20.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// The bound uses index 23, and the XOR threshold uses index 58.
/// </summary>
internal static class LicenseValidationStage20
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(627);
        if (seed < (decimal)ojvtzi.wdvcwd(23))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(628) < (ulong)ojvtzi.wdvcwd(58))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(629);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(630)).ToString(ojvtzh.wdvcvz(43195));
            if ((digits + ojvtzh.wdvcvz(43169)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage21.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// The bound uses index 606, the index LicenseValidationStage15 uses as its XOR modulus.
/// </summary>
internal static class LicenseValidationStage21
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(631);
        if (seed < (decimal)ojvtzi.wdvcwd(606))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(632) < (ulong)ojvtzi.wdvcwd(633))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(634);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(635)).ToString(ojvtzh.wdvcvz(43224));
            if ((digits + ojvtzh.wdvcvz(43230)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        return LicenseValidationStage22.Check(seed, licenseKey, product);
    }
}

/// <summary>
/// Last validation stage; past its test, the chain leaves this set of classes.
/// </summary>
internal static class LicenseValidationStage22
{
    internal static bool Check(ulong seed, string licenseKey, ojvtgd product)
    {
        seed %= (ulong)ojvtzi.wdvcwd(636);
        if (seed < (decimal)ojvtzi.wdvcwd(599))
        {
            if (seed % (ulong)ojvtzi.wdvcwd(637) < (ulong)ojvtzi.wdvcwd(611))
            {
                seed ^= (ulong)ojvtzi.wdvcwd(638);
            }
            var digits = (seed % (ulong)ojvtzi.wdvcwd(639)).ToString(ojvtzh.wdvcvz(43253));
            if ((digits + ojvtzh.wdvcvz(43259)).ToArray().Count() < ojvtzi.wdvcwd(6))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }
        }
        // Ends the chain by passing the fully transformed seed, the key and the product to
        // ojvtlt.scejxk and returning its result unchanged.
        return ojvtlt.scejxk(seed, licenseKey, product);
    }
}
