/*
 * Validates a license record held in an oxyiwi. The constructor first rejects keys that
 * oxyivq.jamybl refuses. It then checks the key string jkjmgm with a public-key validator and
 * decodes a build date and a numeric build id, which the later checks compare against. kpccix and
 * kpcciz run a date check (skipped when jkjmgt is set) and then kpcciy or kpccja, turning caught
 * exceptions into a formatted message and a false result. kpccjb and kpccjd return plain booleans
 * from the date check, a company code test, and either a customer hash or an encryption key test.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using EvtaLiaware.Exceptions;
using Babel.Licensing;

namespace Iron.Ocr.Extensions
{
    internal class oxyimq
    {
        // Cache the license as it is hefty to keep on re-processing;
        private readonly ajn license;
        /// <summary>
        /// Decoded from jkjmgo by ParseBuildDate; the key-date, version and expiry checks and
        /// BuildCheckData all measure against it.
        /// </summary>
        private readonly DateTime buildDate;
        /// <summary>
        /// Digits of the last ¬ segment of jkjmgk. It must equal license.Id and also feeds
        /// BuildCheckData and CheckCustomerHash.
        /// </summary>
        private readonly int buildId;

        /// <summary>
        /// Source record for every check. It is public and writable, so replacing it after
        /// construction leaves license, buildDate and buildId describing the old record.
        /// </summary>
        public oxyiwi eifdpa;

        public oxyimq(oxyiwi licenseDetails)
        {
            eifdpa = licenseDetails;

            String errorDescr;
            // A false result throws with the description from jamybl, or a generic text when that
            // description is null, before any parsing runs.
            if (!oxyivq.jamybl(
                    eifdpa.jkjmgi,
                    out errorDescr))
            {
                throw
                    new LicensingException(
                    errorDescr ??
                     @"Invalid license key.");
            }


            // Parse the license data. Will throw a LicensingException if the key is bad.
            license = ValidateLicense();
            // Runs after ValidateLicense, so a key rejected by the validator throws before the
            // date is decoded; a bad date also throws LicensingException.
            buildDate = ParseBuildDate(eifdpa.jkjmgo);


            // Example: a jkjmgk of "x¬v12b34" gives the segment "v12b34" and buildId 12, since
            // only the first run of digits is taken; a segment with no digits makes int.Parse
            // throw.
            string buildDateAsId = eifdpa.jkjmgk.Split('¬').Last();
            buildId = int.Parse(Regex.Match(buildDateAsId, @"\d+").Value);
        }

        


        /// <summary>
        /// Runs the date check unless jkjmgt is set, then kpcciy. Any exception becomes a false
        /// result: a message containing "Licence expired." gets a renewal text, and other errors
        /// keep their own message.
        /// </summary>
        public bool kpccix(oxyilj product, out string message)
        {
            try
            {
                if (!eifdpa.jkjmgt)
                {
                    // Licensed.
                    if (!CheckKeyDate(
                            eifdpa.jkjmgi
                                .xestll.Date, product, out message))
                    {
                        return false;
                    }
                }
                if (!kpcciy(product, out message))
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string errorDescr;
                if (e.Message.Contains("Licence expired."))
                {
                    // Only the final three ¬ segments are shown, so "a¬b¬c¬d" becomes "b¬c¬d".
                    string lastLicenseParts = TakeLastParts(eifdpa.jkjmgq);

                    errorDescr = $@"{eifdpa.jkjmgi
                        .xestlm} license has expired while running. If you have a new license key for {eifdpa.jkjmgi
                        .xestlm}, please call 'IronOcr.License.LicenseKey = ""LicenseKey""' to register it. 

The expired license was used for {lastLicenseParts}. 
{eifdpa.jkjmgi
    .xestln}

";
                    EvtaLiaware.Logger.Log
                    ($@"License Expiry. {e.Message}",
                        ConsoleColor.DarkYellow);
                }

                else
                {
                    errorDescr = $@"Error: {e.Message}";
                    
                    EvtaLiaware.Logger.Log
                    (errorDescr,
                        ConsoleColor.DarkYellow);
                }
                

                // Both branches go through vwifuy, so the caller gets a product-specific message
                // alongside false.
                message =  oxyiwc.vwifuy(
                    product, errorDescr);
                return false;
            }

            message = null;
            return true;

        }
        /// <summary>
        /// Checks run in order: build id, then product version, then expiry and limits only when
        /// jkjmgs is set. The first failure's message is returned.
        /// </summary>
        public bool kpcciy(oxyilj product, out string message)
        {

            if (!CheckBuildId(product, out message))
            {
                return false;
            }
            if (!CheckProductVersion(product, out message))
            {
                return false;
            }
            if (eifdpa.jkjmgs && !CheckExpiryAndLimits(product, out message))
            {
                return false;
            }
            message = null;
            return true;

        }
        /// <summary>
        /// Like kpccix, but runs kpccja, which adds the security code check. Only adf exceptions
        /// are caught here, so others, such as a FormatException from CheckBuildId, reach the
        /// caller.
        /// </summary>
        public bool kpcciz(oxyilj product, out string message)
        {
            try
            {
                if (!eifdpa.jkjmgt)
                {
                    // Licensed.
                    if (!CheckKeyDate(
                                
                            eifdpa.jkjmgi.xestll.Date, 
                            product, out message))
                    {
                        
                        return false;
                    }
                }
                if (!kpccja(product, out message))
                {
                    return false;
                }
            }
            catch (adf ex)
            {
                ex.GetType();
                string errorDescr;
                if (ex.Message.Contains("Licence expired"))
                {
                    // Unlike kpccix, this text names the version date jkjmgr rather than segments
                    // of jkjmgq.
                    errorDescr = $@"Error: The license expired while running. If you have a new license key for {
                        eifdpa.jkjmgi
                            .xestlm}, please call 'IronOcr.License.LicenseKey = ""LicenseKey""' to register it.

The expired license was used for version {
                                eifdpa.jkjmgr}.
{
    eifdpa.jkjmgi
        .xestln}";
                }

                else // We shouldn't really get here really.
                {
                    errorDescr = "Error: offline license validation exception.";
                    EvtaLiaware.Logger.Log
                    (errorDescr,
                        ConsoleColor.DarkYellow);
                }
                
                

                message = oxyiwc.vwifuy(
                    product,
                    errorDescr);

                return false;
            }

            message = null;
            return true;

        }
        /// <summary>
        /// Same order as kpcciy, with CheckSecurityCode inserted after the build id match.
        /// </summary>
        public bool kpccja(oxyilj product, out string message)
        {
            if (!CheckBuildId(product, out message))
            {
                return false;
            }
            if (!CheckSecurityCode(product, out message))
            {
                return false;
            }
            if (!CheckProductVersion(product, out message))
            {
                return false;
            }
            if (eifdpa.jkjmgs && !CheckExpiryAndLimits(product, out message))
            {
                return false;
            }
            message = null;
            return true;

        }

        

        /// <summary>
        /// Produces no message. When jkjmgt is false, the given date must precede the build date
        /// before kpccjc decides; when jkjmgt is true, only kpccjc runs.
        /// </summary>
        public bool kpccjb(DateTime date, oxyilj product)
        {
            if (!eifdpa.jkjmgt)
            {
                // Licensed.
                String errorDescr;
                if (CheckKeyDate(
                        date,
                        product, out errorDescr))
                {
                    return kpccjc();
                }
                return false;
            }
            return kpccjc();
        }
        /// <summary>
        /// The customer hash is only computed when the company name code matches.
        /// </summary>
        public bool kpccjc()
        {
            return CheckCompanyNameCode()
                ? CheckCustomerHash()
                : false;
        }
        /// <summary>
        /// Mirror of kpccjb, ending in the encryption key test instead of the customer hash.
        /// </summary>
        public bool kpccjd(DateTime date, oxyilj product)
        {
            if (!eifdpa.jkjmgt)
            {
                String errorDescr;
                if (CheckKeyDate(
                        date,
                        product, out errorDescr))
                {
                    return kpccje();
                }
                return false;
            }
            return kpccje();
        }
        public bool kpccje()
        {
            return CheckCompanyNameCode()
                    ? CheckEncryptionKey()
                    : false;
        }

        /// <summary>
        /// Passes when jkjmgl equals the lwlufv hash of BuildCheckData, so a change to jkjmgk,
        /// jkjmgp, jkjmgo, buildId or buildDate makes it fail.
        /// </summary>
        private bool CheckEncryptionKey()
        {

            // Generate the expected encryption key which is stored encrypted in the key itself.
            string myCheckData = BuildCheckData();

            // Make sure we have an accurate hash of the check data
            // to use as the Dexcrypt key.
            string encryptionKey = oxyiwd.lwlufv(myCheckData);
            if (eifdpa.jkjmgl != encryptionKey)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hashes the record fields joined by '^', together with a code from lwlufx, and compares
        /// the result to jkjmgn.
        /// </summary>
        private bool CheckCustomerHash()
        {

            // The reversed key is included, and the first ¬ segment of jkjmgq is left out here
            // because CheckCompanyNameCode checks that segment on its own.
            string bigString = eifdpa.jkjmgj + "^" + eifdpa.jkjmgk + "^" + eifdpa.jkjmgl + "^" +
                                      ReverseKey() + "^" + eifdpa.jkjmgo
                                      + "^" + eifdpa.jkjmgp + "^" +
                                      SkipFirstPart(eifdpa.jkjmgq, '¬');

            string companyNameCode = oxyiwd.lwlufx(buildId.ToString(@"yyyy-MM-dd"),
                                         oxyivq.wjtocw[
                                         eifdpa.jkjmgj]);

            string customerBigHash = oxyiwd.lwlufv(bigString + companyNameCode);

            bool areTheyEqual = eifdpa.jkjmgn != customerBigHash ? false : true;

            return areTheyEqual;

        }



        /// <summary>
        /// Derives the same hash as CheckEncryptionKey and feeds it to lwlufy with the record's
        /// table entry. The output must equal the Type reported by the validated license.
        /// </summary>
        private bool CheckSecurityCode(oxyilj product, out string message)
        {

            // Generate the expected encryption key which is stored encrypted in the key itself.
            string myCheckData = BuildCheckData();

            // Make sure we have an accurate hash of the check data
            // to use as the Dexcrypt key.
            string encryptionKey = oxyiwd.lwlufv(myCheckData);

            // Decrypt the security code.
            string decryptedSecurityCode = oxyiwd.lwlufy(encryptionKey, oxyivq.wjtocw[eifdpa.jkjmgj]);

            if (decryptedSecurityCode != license.Type)
            {
                string errorDescr = "Key or Checksum are corrupt - seem to be different license.";
                message = oxyiwc.vwifuy(
                    product,
                    errorDescr);

                return false;
            }

            message = null;
            return true;

        }

        /// <summary>
        /// Joins seven fields with ¬, including jkjmgn and the reversed key, and runs lwlufz keyed
        /// by the table entry. The output must equal the first ¬ segment of jkjmgq; a jkjmgq
        /// without ¬ is compared whole.
        /// </summary>
        private bool CheckCompanyNameCode()
        {

            string bigString = eifdpa.jkjmgj + "¬" + eifdpa.jkjmgk + "¬" + eifdpa.jkjmgl + "¬" +
                                      ReverseKey() + "¬" + eifdpa.jkjmgn
                                      + "¬" + eifdpa.jkjmgo + "¬" +
                                      eifdpa.jkjmgp;

            string companyNameCode = oxyiwd.lwlufz(bigString, oxyivq.wjtocw[eifdpa.jkjmgj]);

            string resultingCompanyNameCode = companyNameCode;
            string nameInKey = eifdpa.jkjmgq;
            return resultingCompanyNameCode == nameInKey.Split('¬')[0] ? true : false;

        }

        /// <summary>
        /// Fails, in this order, when the license has no expiry date, when expiry and build date
        /// are more than 365 days apart, or when jkjmgq fails the lqehpa test against the
        /// unlimited-use phrase.
        /// </summary>
        private bool CheckExpiryAndLimits(oxyilj product, out string message)
        {
            if (license.ExpireDate == null)
            {
                string errorDescr = @"Error: The product version and support plan for this license are invalid. Validation skipped, key assumed valid.";
                message = oxyiwc.vwifuy(
                    product,
                    errorDescr);


                EvtaLiaware.Logger.Log(message,
                    ConsoleColor.DarkYellow);

                return false;
            }

            // Math.Abs ignores direction: an expiry 400 days after the build date fails, and so
            // does one 400 days before; 300 days either way passes.
            if (Math.Abs((license.ExpireDate - buildDate).Value.TotalDays) > 365)
            {
                string errorDescr = @"Error: The license expiry date was updated to more than 365 days beyond this product version's build date. Validation fail";
                message = oxyiwc.vwifuy(
                    product, errorDescr);
                EvtaLiaware.Logger.Log(message,
                    ConsoleColor.DarkYellow);
                return false;
            }

            if (!oxyiwk.lqehpa(eifdpa.jkjmgq,
                    @"Unlimited Developers and Unlimited Location",
                    StringComparison.InvariantCulture))
            {
                string errorDescr = @"Developer and location limits for this license are invalid. Validation fail.";
                message = oxyiwc.vwifuy(
                    product, errorDescr);
                EvtaLiaware.Logger.Log(message,
                    ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;

        }
        private bool CheckProductVersion(oxyilj product, out string message)
        {

            // jkjmgr must lie within 365 days of buildDate on either side.
            if (Math.Abs((eifdpa.jkjmgr - buildDate).TotalDays) > 365)
            {
                string errorDescr = @"Wrong version of IronOcr. Validation failed. Please ensure you have referenced the latest IronOcr version.";
                message = oxyiwc.vwifuy(
                    product, errorDescr);
                EvtaLiaware.Logger.Log(message,
                    ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;

        }
        private bool CheckBuildId(oxyilj product, out string message)
        {

            // license.Id must parse as an int; a non-numeric id throws instead of returning false.
            int licIdAsInt = int.Parse(license.Id);
            if (licIdAsInt != buildId)
            {
                string errorDescr = @"Board Id mismatch.";
                message = oxyiwc.vwifuy(
                    product, errorDescr);
                EvtaLiaware.Logger.Log(message,
                    ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;

        }

        /// <summary>
        /// Passes only when the given day is strictly before the build date's day, with time of day
        /// dropped on both sides. A key date one day before buildDate passes; one on buildDate
        /// fails.
        /// </summary>
        private bool CheckKeyDate(DateTime date, oxyilj product, out string message)
        {
            if (date.Date >= buildDate.Date)
            {
                string errorDescr =
                    $@"{eifdpa.jkjmgi
                        .xestlm} key was for version {eifdpa.jkjmgh} dated {
                            buildDate}
but this is {eifdpa.jkjmgi
    .xestlm}.
{
    eifdpa.jkjmgi
        .xestlp}";

                message = oxyiwc.vwifuy(
                    product, errorDescr);

                // The log gets a fixed text, while the detailed text goes back through message.
                EvtaLiaware.Logger.Log(
                        "Incorrect Key Detected",
                    ConsoleColor.DarkYellow);

                return false;
            }

            message = null;
            return true;

        }

        /// <summary>
        /// Any failure from creating or running the validator, including a rejected key, is logged
        /// and rethrown as LicensingException carrying jkjmgh.
        /// </summary>
        private ajn ValidateLicense()
        {
            try
            {
                // Create the validator - NOTE no password is required as
                // this was exported from a Public key.
                ajm w = CreateValidator();

                // This will throw a LicenseException if the key is bad.
                ajn j = w.Validate(eifdpa.jkjmgm, null, null);

                return j;
            }
            catch (Exception ex)
            {
                var errorDescr = @"Unable to machine validate. Error: " + ex.Message + @"
Please contact support@vendor.example and provide this error message and the following details:"
                 + @"
Product: " + eifdpa.jkjmgh;

                EvtaLiaware.Logger.Log(errorDescr, ConsoleColor.DarkYellow);

                throw new LicensingException(errorDescr);
            }
            
        }

        /// <summary>
        /// The public key is picked from oxyivq.wjtocx by jkjmgj, the same selector used for the
        /// wjtocw entries elsewhere.
        /// </summary>
        private ajm CreateValidator()
        {
            ajm w = new ajm
            {
                PublicKey = oxyivq.wjtocx[eifdpa.jkjmgj]
            };

            return w;
        }

        /// <summary>
        /// Values with three or fewer ¬ segments come back unchanged.
        /// </summary>
        private static string TakeLastParts(string value)
        {
            return string.Join(
                @"¬",
                value.Split('¬').Reverse().Take(
                    3).Reverse().ToArray());
        }

        /// <summary>
        /// Drops a two-character prefix when the text starts with oxyiwi.janhik, otherwise one
        /// character. It decodes the rest with bywqpl and reads a double from the first eight bytes
        /// as a day count. Fewer than eight bytes, or any decoding error, is logged and rethrown as
        /// LicensingException.
        /// </summary>
        private static DateTime ParseBuildDate(string encodedDate)
        {
            try
            {
                string locationCodeRaw = encodedDate
                    .StartsWith(oxyiwi.janhik, StringComparison.InvariantCulture)
                    ? encodedDate
                        .Substring(2)
                    : encodedDate
                        .Substring(1);

                double daysSince2019 =
                    BitConverter.ToDouble(oxyiwa.bywqpl(locationCodeRaw), 0);
                DateTime twoThousandAndNineteen =
                    DateTime.ParseExact(@"2019-07-10",
                        @"yyyy-MM-dd",
                        CultureInfo.InvariantCulture);
                // Fractional days carry a time of day: 1.5 gives noon on the day after the base
                // date.
                DateTime buildDate = twoThousandAndNineteen.AddDays(daysSince2019);

                return buildDate;
            }
            catch (Exception e)
            {
                string errorDescr = "Error: " + e.Message + "\nkey:" + encodedDate + "\n";

                EvtaLiaware.Logger.Log(errorDescr,
                    ConsoleColor.DarkYellow);
                throw new
                    LicensingException(errorDescr);
            }
        }

        /// <summary>
        /// The leading character comes from the table entry at buildId % 4; for example, buildId 42
        /// selects index 2. It is followed by "42-", three fields joined by '-', and buildDate to
        /// the second in the invariant culture.
        /// </summary>
        private String BuildCheckData()
        {

            return
                oxyivq.wjtocw[eifdpa.jkjmgj][buildId % 4]
                + $@"{buildId}-"
                + eifdpa.jkjmgk
                + @"-" + eifdpa.jkjmgp
                + @"-" + eifdpa.jkjmgo
                + @"-" + buildDate.ToString("yyyyMMddHHmmss",
                    CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// With '¬', "a¬b¬c" gives "b¬c"; a value without the separator gives an empty string.
        /// </summary>
        private static String SkipFirstPart(String value, char separator)
        {
            String rejoinedStrings = String.Join($@"{separator}",
                value.Split(separator)
                    .Skip(1)
                    .ToArray());
            return rejoinedStrings;
        }

        /// <summary>
        /// Reverses jkjmgm, the same text ValidateLicense checks, character by character.
        /// </summary>
        private string ReverseKey()
        {
            return new string(eifdpa.jkjmgm.Reverse().ToArray());
        }

    }
}
