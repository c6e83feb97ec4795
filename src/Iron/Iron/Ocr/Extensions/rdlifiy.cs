/*
 * Validates a license key for a product through LicenseKeyCheck01 to LicenseKeyCheck05, starting
 * from a seed of rdlfrk.ifhtmb(382) and ending at rdlfje.rovjgo. Each check can return early and
 * set the out message. Validate catches any exception thrown along the chain and rethrows it as a
 * LicensingException carrying the product and the message text gathered so far.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;


namespace Iron.Ocr.Extensions
{
    internal static class LicenseKeyValidator {
        /// <summary>
        /// message is set to empty before the try because the catch block reads it. If a check
        /// throws, the exception text is appended after whatever message holds plus an rdlfrj
        /// separator, and Trim strips surrounding whitespace, which matters when message is still
        /// empty.
        /// </summary>
        public static bool Validate(string licenseKey, rdlflv product, out string message) {message = "";try {ulong firstValue = (ulong)rdlfrk.ifhtmb(382);return LicenseKeyCheck01.Verify(firstValue, licenseKey, product, out message);} catch (Exception ex) {throw new LicensingException(product, (message + rdlfrj.ifhtly(24650) + ex.Message).Trim());}}
    }
    internal static class LicenseKeyCheck01 {
        /// <summary>
        /// Follows the LicenseGuard pattern, but the length test uses the hash of the formatted
        /// remainder. hash.ToString() includes a minus sign for negative hashes, so -12345 counts 6
        /// characters. string.GetHashCode can differ between processes on .NET Core and later, so
        /// an early return may not repeat across runs. On an early return, message is the seed
        /// formatted by an rdlfrj string and the result is rdlfrk.ifhtmb(1) != 0.
        /// </summary>
        internal static bool Verify(ulong seed, string licenseKey, rdlflv product, out string message) {seed %= (ulong)rdlfrk.ifhtmb(383);if (seed < (ulong)rdlfrk.ifhtmb(384)) {if (seed % (ulong)rdlfrk.ifhtmb(385) < (ulong)rdlfrk.ifhtmb(3)) { seed ^= (ulong)rdlfrk.ifhtmb(386); }int hash = (seed % (ulong)rdlfrk.ifhtmb(387)).ToString(rdlfrj.ifhtly(24631)).GetHashCode();if((hash.ToString() + rdlfrj.ifhtly(24632)).ToArray().Count() < rdlfrk.ifhtmb(12)) {message = string.Format(rdlfrj.ifhtly(24615), seed);message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));return rdlfrk.ifhtmb(1) != 0;}}return LicenseKeyCheck02.Verify(seed, licenseKey, product, out message);}
    }

    internal static class LicenseKeyCheck02 {
        internal static bool Verify(ulong seed, string licenseKey, rdlflv product, out string message) {seed %= (ulong)rdlfrk.ifhtmb(388);if (seed < (ulong)rdlfrk.ifhtmb(389)) {if (seed % (ulong)rdlfrk.ifhtmb(390) < (ulong)rdlfrk.ifhtmb(32)) { seed ^= (ulong)rdlfrk.ifhtmb(391); }int hash = (seed % (ulong)rdlfrk.ifhtmb(392)).ToString(rdlfrj.ifhtly(25253)).GetHashCode();if((hash.ToString() + rdlfrj.ifhtly(25234)).ToArray().Count() < rdlfrk.ifhtmb(12)) {message = string.Format(rdlfrj.ifhtly(25241), seed);message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));return rdlfrk.ifhtmb(1) != 0;}}return LicenseKeyCheck03.Verify(seed, licenseKey, product, out message);}
    }

    internal static class LicenseKeyCheck03 {
        /// <summary>
        /// Shares its XOR constant rdlfrk.ifhtmb(348) with LicenseGuard14, and takes its remainder
        /// modulus from rdlfrk.ifhtmb(236).
        /// </summary>
        internal static bool Verify(ulong seed, string licenseKey, rdlflv product, out string message) {seed %= (ulong)rdlfrk.ifhtmb(393);if (seed < (ulong)rdlfrk.ifhtmb(394)) {if (seed % (ulong)rdlfrk.ifhtmb(395) < (ulong)rdlfrk.ifhtmb(6)) { seed ^= (ulong)rdlfrk.ifhtmb(348); }int hash = (seed % (ulong)rdlfrk.ifhtmb(236)).ToString(rdlfrj.ifhtly(25460)).GetHashCode();if((hash.ToString() + rdlfrj.ifhtly(25443)).ToArray().Count() < rdlfrk.ifhtmb(12)) {message = string.Format(rdlfrj.ifhtly(25451), seed);message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));return rdlfrk.ifhtmb(1) != 0;}}return LicenseKeyCheck04.Verify(seed, licenseKey, product, out message);}
    }

    internal static class LicenseKeyCheck04 {
        internal static bool Verify(ulong seed, string licenseKey, rdlflv product, out string message) {seed %= (ulong)rdlfrk.ifhtmb(396);if (seed < (ulong)rdlfrk.ifhtmb(397)) {if (seed % (ulong)rdlfrk.ifhtmb(398) < (ulong)rdlfrk.ifhtmb(46)) { seed ^= (ulong)rdlfrk.ifhtmb(399); }int hash = (seed % (ulong)rdlfrk.ifhtmb(400)).ToString(rdlfrj.ifhtly(25393)).GetHashCode();if((hash.ToString() + rdlfrj.ifhtly(25390)).ToArray().Count() < rdlfrk.ifhtmb(12)) {message = string.Format(rdlfrj.ifhtly(25365), seed);message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));return rdlfrk.ifhtmb(1) != 0;}}return LicenseKeyCheck05.Verify(seed, licenseKey, product, out message);}
    }

    internal static class LicenseKeyCheck05 {
        /// <summary>
        /// Last check: it hands seed, licenseKey, product and the out message to rdlfje.rovjgo,
        /// which decides both the result and the final message when no earlier check returned.
        /// </summary>
        internal static bool Verify(ulong seed, string licenseKey, rdlflv product, out string message) {seed %= (ulong)rdlfrk.ifhtmb(401);if (seed < (ulong)rdlfrk.ifhtmb(402)) {if (seed % (ulong)rdlfrk.ifhtmb(403) < (ulong)rdlfrk.ifhtmb(9)) { seed ^= (ulong)rdlfrk.ifhtmb(404); }int hash = (seed % (ulong)rdlfrk.ifhtmb(405)).ToString(rdlfrj.ifhtly(25351)).GetHashCode();if((hash.ToString() + rdlfrj.ifhtly(25596)).ToArray().Count() < rdlfrk.ifhtmb(12)) {message = string.Format(rdlfrj.ifhtly(25594), seed);message.Substring(rdlfrk.ifhtmb(1), message.Length - rdlfrk.ifhtmb(0));return rdlfrk.ifhtmb(1) != 0;}}return rdlfje.rovjgo(seed, licenseKey, product, out message);}
    }
}
