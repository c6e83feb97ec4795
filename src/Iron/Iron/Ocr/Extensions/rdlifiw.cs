/*
 * Runs a license check through a fixed chain of static Verify methods, LicenseGuard01 to
 * LicenseGuard20 and then LicenseGuardFinal, each passing the same licenseKey and timestamp onward
 * with a seed it has reduced. A guard can stop the chain early when its seed passes a range test
 * and a length test, returning rdlfrk.ifhtmb(1) != 0. Otherwise it forwards to the next guard.
 * Order matters because each guard works on the seed left by the one before it. LicenseGuardFinal
 * mixes in the current clock millisecond and keeps a process-wide isFlagged state that, once set,
 * short-circuits later calls; otherwise it returns rdlflq.thakew(licenseKey, timestamp).
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Reduces seed modulo rdlfrk.ifhtmb(278). If the reduced seed compares below
    /// rdlfrk.ifhtmb(263), it may be XORed with rdlfrk.ifhtmb(281) when its remainder test holds,
    /// and its remainder is then turned into text with a format from rdlfrj.ifhtly. If that text
    /// plus a second rdlfrj string has fewer characters than rdlfrk.ifhtmb(12), the guard returns
    /// rdlfrk.ifhtmb(1) != 0 and no later guard runs. Otherwise the seed, still XORed if that
    /// branch ran, goes to LicenseGuard02 with licenseKey and timestamp untouched.
    /// </summary>
    internal static class LicenseGuard01
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(278);if (seed < (decimal)rdlfrk.ifhtmb(263)) {if (seed % (ulong)rdlfrk.ifhtmb(279) < (ulong)rdlfrk.ifhtmb(280)) { seed ^= (ulong)rdlfrk.ifhtmb(281); }string text = (seed % (ulong)rdlfrk.ifhtmb(282)).ToString(rdlfrj.ifhtly(26064));if((text + rdlfrj.ifhtly(26076)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard02.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// Same steps as LicenseGuard01 with its own rdlfrk indices. The seed arriving here is below
    /// LicenseGuard01's modulus unless the XOR raised it, so modulo rdlfrk.ifhtmb(283) leaves it
    /// unchanged whenever that modulus is larger than the incoming value.
    /// </summary>
    internal static class LicenseGuard02
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(283);if (seed < (decimal)rdlfrk.ifhtmb(284)) {if (seed % (ulong)rdlfrk.ifhtmb(285) < (ulong)rdlfrk.ifhtmb(286)) { seed ^= (ulong)rdlfrk.ifhtmb(287); }string text = (seed % (ulong)rdlfrk.ifhtmb(288)).ToString(rdlfrj.ifhtly(26035));if((text + rdlfrj.ifhtly(26026)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard03.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// The length test counts characters: ToArray().Count() on the concatenation equals the
    /// formatted remainder's length plus the suffix's length, so a remainder printed as 3
    /// characters with a 2-character suffix counts 5 against rdlfrk.ifhtmb(12).
    /// </summary>
    internal static class LicenseGuard03
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(289);if (seed < (decimal)rdlfrk.ifhtmb(290)) {if (seed % (ulong)rdlfrk.ifhtmb(291) < (ulong)rdlfrk.ifhtmb(26)) { seed ^= (ulong)rdlfrk.ifhtmb(292); }string text = (seed % (ulong)rdlfrk.ifhtmb(293)).ToString(rdlfrj.ifhtly(25989));if((text + rdlfrj.ifhtly(25212)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard04.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// The range test converts seed to decimal for the comparison; ulong to decimal is exact, so
    /// even values near ulong.MaxValue are compared without rounding.
    /// </summary>
    internal static class LicenseGuard04
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(294);if (seed < (decimal)rdlfrk.ifhtmb(295)) {if (seed % (ulong)rdlfrk.ifhtmb(296) < (ulong)rdlfrk.ifhtmb(297)) { seed ^= (ulong)rdlfrk.ifhtmb(298); }string text = (seed % (ulong)rdlfrk.ifhtmb(299)).ToString(rdlfrj.ifhtly(25199));if((text + rdlfrj.ifhtly(25158)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard05.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// The XOR flips the seed's bits wherever rdlfrk.ifhtmb(304) has ones, so the seed passed on
    /// can be larger than the modulus this guard just applied, and the next guard's modulo then
    /// does real work.
    /// </summary>
    internal static class LicenseGuard05
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(300);if (seed < (decimal)rdlfrk.ifhtmb(301)) {if (seed % (ulong)rdlfrk.ifhtmb(302) < (ulong)rdlfrk.ifhtmb(303)) { seed ^= (ulong)rdlfrk.ifhtmb(304); }string text = (seed % (ulong)rdlfrk.ifhtmb(305)).ToString(rdlfrj.ifhtly(25143));if((text + rdlfrj.ifhtly(25123)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard06.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// The remainder modulus rdlfrk.ifhtmb(269) is also the range bound in LicenseGuard12, so
    /// changing what that index returns alters both guards.
    /// </summary>
    internal static class LicenseGuard06
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(306);if (seed < (decimal)rdlfrk.ifhtmb(269)) {if (seed % (ulong)rdlfrk.ifhtmb(232) < (ulong)rdlfrk.ifhtmb(307)) { seed ^= (ulong)rdlfrk.ifhtmb(308); }string text = (seed % (ulong)rdlfrk.ifhtmb(309)).ToString(rdlfrj.ifhtly(25098));if((text + rdlfrj.ifhtly(25318)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard07.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// Its range bound rdlfrk.ifhtmb(280) is also the remainder bound in LicenseGuard01 and
    /// LicenseGuard13, so a change to that index reaches all three guards.
    /// </summary>
    internal static class LicenseGuard07
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(310);if (seed < (decimal)rdlfrk.ifhtmb(280)) {if (seed % (ulong)rdlfrk.ifhtmb(311) < (ulong)rdlfrk.ifhtmb(312)) { seed ^= (ulong)rdlfrk.ifhtmb(313); }string text = (seed % (ulong)rdlfrk.ifhtmb(314)).ToString(rdlfrj.ifhtly(25297));if((text + rdlfrj.ifhtly(25309)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard08.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuard08
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(315);if (seed < (decimal)rdlfrk.ifhtmb(316)) {if (seed % (ulong)rdlfrk.ifhtmb(317) < (ulong)rdlfrk.ifhtmb(318)) { seed ^= (ulong)rdlfrk.ifhtmb(319); }string text = (seed % (ulong)rdlfrk.ifhtmb(320)).ToString(rdlfrj.ifhtly(25202));if((text + rdlfrj.ifhtly(25193)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard09.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuard09
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(321);if (seed < (decimal)rdlfrk.ifhtmb(195)) {if (seed % (ulong)rdlfrk.ifhtmb(322) < (ulong)rdlfrk.ifhtmb(323)) { seed ^= (ulong)rdlfrk.ifhtmb(324); }string text = (seed % (ulong)rdlfrk.ifhtmb(325)).ToString(rdlfrj.ifhtly(25156));if((text + rdlfrj.ifhtly(25137)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard10.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuard10
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(326);if (seed < (decimal)rdlfrk.ifhtmb(327)) {if (seed % (ulong)rdlfrk.ifhtmb(328) < (ulong)rdlfrk.ifhtmb(329)) { seed ^= (ulong)rdlfrk.ifhtmb(330); }string text = (seed % (ulong)rdlfrk.ifhtmb(331)).ToString(rdlfrj.ifhtly(25121));if((text + rdlfrj.ifhtly(25118)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard11.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// The remainder bound rdlfrk.ifhtmb(307) is shared with LicenseGuard06, and the range bound
    /// comes from the low index rdlfrk.ifhtmb(24).
    /// </summary>
    internal static class LicenseGuard11
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(332);if (seed < (decimal)rdlfrk.ifhtmb(24)) {if (seed % (ulong)rdlfrk.ifhtmb(333) < (ulong)rdlfrk.ifhtmb(307)) { seed ^= (ulong)rdlfrk.ifhtmb(334); }string text = (seed % (ulong)rdlfrk.ifhtmb(335)).ToString(rdlfrj.ifhtly(25096));if((text + rdlfrj.ifhtly(25332)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard12.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuard12
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(336);if (seed < (decimal)rdlfrk.ifhtmb(337)) {if (seed % (ulong)rdlfrk.ifhtmb(269) < (ulong)rdlfrk.ifhtmb(338)) { seed ^= (ulong)rdlfrk.ifhtmb(339); }string text = (seed % (ulong)rdlfrk.ifhtmb(340)).ToString(rdlfrj.ifhtly(25299));if((text + rdlfrj.ifhtly(25288)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard13.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuard13
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(341);if (seed < (decimal)rdlfrk.ifhtmb(285)) {if (seed % (ulong)rdlfrk.ifhtmb(342) < (ulong)rdlfrk.ifhtmb(280)) { seed ^= (ulong)rdlfrk.ifhtmb(343); }string text = (seed % (ulong)rdlfrk.ifhtmb(344)).ToString(rdlfrj.ifhtly(25275));if((text + rdlfrj.ifhtly(25255)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard14.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// The range bound rdlfrk.ifhtmb(284) is shared with LicenseGuard02, and the XOR constant
    /// rdlfrk.ifhtmb(348) is also used by LicenseKeyCheck03, so these guards move together if those
    /// indices change.
    /// </summary>
    internal static class LicenseGuard14
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(345);if (seed < (decimal)rdlfrk.ifhtmb(284)) {if (seed % (ulong)rdlfrk.ifhtmb(346) < (ulong)rdlfrk.ifhtmb(347)) { seed ^= (ulong)rdlfrk.ifhtmb(348); }string text = (seed % (ulong)rdlfrk.ifhtmb(349)).ToString(rdlfrj.ifhtly(25226));if((text + rdlfrj.ifhtly(25462)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard15.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuard15
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(350);if (seed < (decimal)rdlfrk.ifhtmb(351)) {if (seed % (ulong)rdlfrk.ifhtmb(352) < (ulong)rdlfrk.ifhtmb(353)) { seed ^= (ulong)rdlfrk.ifhtmb(354); }string text = (seed % (ulong)rdlfrk.ifhtmb(355)).ToString(rdlfrj.ifhtly(25441));if((text + rdlfrj.ifhtly(25412)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard16.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuard16
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(356);if (seed < (decimal)rdlfrk.ifhtmb(357)) {if (seed % (ulong)rdlfrk.ifhtmb(312) < (ulong)rdlfrk.ifhtmb(358)) { seed ^= (ulong)rdlfrk.ifhtmb(359); }string text = (seed % (ulong)rdlfrk.ifhtmb(360)).ToString(rdlfrj.ifhtly(25399));if((text + rdlfrj.ifhtly(25395)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard17.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuard17
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(361);if (seed < (decimal)rdlfrk.ifhtmb(362)) {if (seed % (ulong)rdlfrk.ifhtmb(363) < (ulong)rdlfrk.ifhtmb(364)) { seed ^= (ulong)rdlfrk.ifhtmb(365); }string text = (seed % (ulong)rdlfrk.ifhtmb(366)).ToString(rdlfrj.ifhtly(25349));if((text + rdlfrj.ifhtly(25345)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard18.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuard18
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(367);if (seed < (decimal)rdlfrk.ifhtmb(368)) {if (seed % (ulong)rdlfrk.ifhtmb(369) < (ulong)rdlfrk.ifhtmb(370)) { seed ^= (ulong)rdlfrk.ifhtmb(371); }string text = (seed % (ulong)rdlfrk.ifhtmb(372)).ToString(rdlfrj.ifhtly(25586));if((text + rdlfrj.ifhtly(25578)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard19.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// Uses rdlfrk.ifhtmb(295) as its remainder modulus, as LicenseGuard20 does; the same index is
    /// LicenseGuard04's range bound.
    /// </summary>
    internal static class LicenseGuard19
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(373);if (seed < (decimal)rdlfrk.ifhtmb(285)) {if (seed % (ulong)rdlfrk.ifhtmb(295) < (ulong)rdlfrk.ifhtmb(374)) { seed ^= (ulong)rdlfrk.ifhtmb(375); }string text = (seed % (ulong)rdlfrk.ifhtmb(376)).ToString(rdlfrj.ifhtly(25543));if((text + rdlfrj.ifhtly(25528)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuard20.Verify(seed, licenseKey, timestamp);}    }


    /// <summary>
    /// Last numbered guard: it forwards to LicenseGuardFinal, so any seed that gets past all twenty
    /// guards without an early return ends there.
    /// </summary>
    internal static class LicenseGuard20
    {                internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed %= (ulong)rdlfrk.ifhtmb(377);if (seed < (decimal)rdlfrk.ifhtmb(378)) {if (seed % (ulong)rdlfrk.ifhtmb(295) < (ulong)rdlfrk.ifhtmb(379)) { seed ^= (ulong)rdlfrk.ifhtmb(380); }string text = (seed % (ulong)rdlfrk.ifhtmb(381)).ToString(rdlfrj.ifhtly(25515));if((text + rdlfrj.ifhtly(25495)).ToArray().Count() < rdlfrk.ifhtmb(12)) {return rdlfrk.ifhtmb(1) != 0;}}return LicenseGuardFinal.Verify(seed, licenseKey, timestamp);}    }


    internal static class LicenseGuardFinal
    {
        /// <summary>
        /// Static and shared by every call in the process. It is assigned only while it is still
        /// false, so once it becomes true it stays true, and each later Verify takes the early
        /// return without reaching rdlflq.thakew.
        /// </summary>
        internal static bool isFlagged;
        /// <summary>
        /// Adds DateTime.Now.Millisecond, a value from 0 to 999, to seed, so the same input can
        /// produce different text on different calls. text joins seed's default string with a
        /// formatted string carrying licenseKey and seed's hash, and it is compared with seed
        /// formatted by another rdlfrj string; that comparison runs only while isFlagged is false.
        /// When flagged, the method returns rdlfrk.ifhtmb(0) != 0. Otherwise the result is whatever
        /// rdlflq.thakew returns, and it receives the incoming timestamp, not DateTime.Now.
        /// </summary>
        internal static bool Verify(ulong seed, string licenseKey, DateTime timestamp) {seed += (ulong)DateTime.Now.Millisecond;string text = seed.ToString() + string.Format(rdlfrj.ifhtly(24696), licenseKey, seed.GetHashCode());if (!isFlagged) {isFlagged = text == seed.ToString(rdlfrj.ifhtly(24660));}if (isFlagged) {string message = string.Format(rdlfrj.ifhtly(24653), seed.GetHashCode());message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));return rdlfrk.ifhtmb(0) != 0;}return rdlflq.thakew(licenseKey, timestamp);}
    }


}
