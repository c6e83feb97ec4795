/*
 * Entry point and first two steps of a staged license check: Validate reads a seed from the number
 * table and passes it, with the key and license data, through LicenseCheckStage1 and
 * LicenseCheckStage2 on to LicenseCheckStage3. Each stage reduces the seed modulo a table value,
 * may XOR it, and can return false with a formatted message before handing on. Any exception is
 * wrapped in a LicensingException carrying the message collected so far.
 */
using Iron.Ocr.Extensions;
using System;
using System.Linq;


namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidator
    {
        public static bool Validate(string licenseKey, License licenseData, out string errorMessage)
        {
            // Set before the try so the wrapper below can read it even if a stage throws before
            // assigning it.
            errorMessage = "";
            try
            {
                ulong seed = (ulong)NumberTable.Get(49);
                return LicenseCheckStage1.Run(seed, licenseKey, licenseData, out errorMessage);
            }
            catch (Exception ex)
            {
                throw new EvtaLiaware.Exceptions.LicensingException(licenseData, (errorMessage + "\r\n" + ex.Message).Trim());
            }
        }

    }

    internal static class LicenseCheckStage1
    {
        internal static bool Run(ulong seed, string licenseKey, License licenseData, out string errorMessage)
        {
            seed %= (ulong)NumberTable.Get(50);
            if (seed < (ulong)NumberTable.Get(51))
            {
                // The XOR applies only when the remainder is below 12; stage 2 uses 11 with its
                // own table values.
                if (seed % (ulong)NumberTable.Get(52) < 12UL)
                {
                    seed ^= (ulong)NumberTable.Get(53);
                }
                int hash = (seed % (ulong)NumberTable.Get(54)).ToString(StringTable.Get(28281)).GetHashCode();
                // Fails only when the hash text joined with the table suffix has fewer than three
                // characters.
                if (string.Concat(hash.ToString(), StringTable.Get(28261)).ToArray().Count() < 3)
                {
                    errorMessage = string.Format(StringTable.Get(28268), seed);
                    return false;
                }
            }
            return LicenseCheckStage2.Run(seed, licenseKey, licenseData, out errorMessage);
        }
    }

    internal static class LicenseCheckStage2
    {
        internal static bool Run(ulong seed, string licenseKey, License licenseData, out string errorMessage)
        {
            // Reduces the seed passed from stage 1 again, so the range check below sees a value
            // below this table modulus.
            seed %= (ulong)NumberTable.Get(55);
            if (seed < (ulong)NumberTable.Get(56))
            {
                if (seed % (ulong)NumberTable.Get(57) < 11UL)
                {
                    seed ^= (ulong)NumberTable.Get(10);
                }
                int hash = (seed % (ulong)NumberTable.Get(58)).ToString(StringTable.Get(28225)).GetHashCode();
                if (string.Concat(hash.ToString(), StringTable.Get(28204)).ToArray().Count() < 3)
                {
                    errorMessage = string.Format(StringTable.Get(28203), seed);
                    return false;
                }
            }
            return LicenseCheckStage3.Run(seed, licenseKey, licenseData, out errorMessage);
        }
    }
}
