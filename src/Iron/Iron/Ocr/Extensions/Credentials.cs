/*
 * Parses a dash-separated license key into named fields, matches it against a license object
 * produced by the Babel.Licensing validator, and reports whether it is usable on a given date. The
 * constructor cleans and checks the key's shape, splits it, validates the embedded license text to
 * get the Babel license, and decodes the expiry and creation dates; any failure there throws a
 * LicensingException. TryVerify and TryVerifyFull run the expiry check followed by a chain of
 * field checks and turn exceptions into an error message. IsValidAt and IsPlanValidAt combine the
 * expiry check with signature and hash comparisons. All fields are read-only after construction.
 */
using EvtaLiaware;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;

#pragma warning disable

namespace Iron.Ocr.Extensions
{
    internal class Credentials
    {
        /// <summary>
        /// Key as returned by ValidateLicenseKeySource, with everything but ASCII letters, digits
        /// and dashes removed; every other string field is split from it.
        /// </summary>
        private readonly string mfullLicenseKey;
        /// <summary>
        /// Result of validating LicenseText with the product's public key; its Id, Type and
        /// ExpireDate are compared against values taken from the key.
        /// </summary>
        private readonly Babel.Licensing.License mbabelLicenseObject;
        /// <summary>
        /// Decoded from LicenseExpireDateString as a day count added to a fixed base date.
        /// </summary>
        private readonly DateTime mlicenseExpireDate;
        /// <summary>
        /// Digits taken from LicenseVersion; since that value is a single dash part,
        /// Split('-').Last() returns the whole version, so a version such as "AB12C34" gives 12,
        /// the first run of digits.
        /// </summary>
        private readonly int mProductId;
        private readonly License mLicenseData;
        private readonly string mlicenseName;
        private readonly string mlicenseVersion;
        private readonly string mlicensePlanVersion;
        private readonly string mLicenseText;
        private readonly string mLicenseChecksum;
        private readonly string mLicenseExpireDateString;
        private readonly string mLicensePublicKey;
        private readonly string mLicenseTimestamp;
        private readonly DateTime mlicenseCreatedAtDate;
        public License LicenseData => mLicenseData;
        public string LicenseName => mlicenseName;
        public string LicenseVersion => mlicenseVersion;
        public string PlanVersion => mlicensePlanVersion;
        public string LicenseText => mLicenseText;
        public string LicenseChecksum => mLicenseChecksum;
        public string LicenseExpireDateString => mLicenseExpireDateString;
        public string LicensePublicKey => mLicensePublicKey;
        public string LicenseTimestamp => mLicenseTimestamp;
        public DateTime LicenseCreatedAt => mlicenseCreatedAtDate;
        /// <summary>
        /// When true, VerifyDetails and VerifyFull also compare the Babel license's expiry date
        /// with the decoded one.
        /// </summary>
        public bool IsTimeLimited => LicenseExpireDateString.StartsWith("IRONOCR", StringComparison.InvariantCulture);

        /// <summary>
        /// Field layout after splitting on dashes: parts 0 to 2 are name, version and plan version,
        /// and the last four are checksum, expiry code, public key and timestamp. Everything in
        /// between is license text, so with the minimum of 9 parts, indices 3 and 4 form the text
        /// and 5 to 8 are the trailing fields.
        /// </summary>
        public Credentials(string licenseKey, License licenseData)
        {
            this.mfullLicenseKey = ValidateLicenseKeySource(licenseKey, licenseData);

            var parts = mfullLicenseKey.Split('-');
            mLicenseData = licenseData;
            mlicenseName = parts[0];
            mlicenseVersion = parts[1];
            mlicensePlanVersion = parts[2];
            // Take(parts.Length - 7) keeps exactly the middle parts, which are joined with a table
            // separator and then reversed character by character; GetReversedLicenseText restores
            // the original order for the hash inputs.
            mLicenseText = new string(string.Join(StringTable.Get(28283), parts.Skip(3).Take(parts.Length - 7)).Reverse().ToArray());
            mLicenseChecksum = parts[parts.Length - 4];
            mLicenseExpireDateString = parts[parts.Length - 3];
            mLicensePublicKey = parts[parts.Length - 2];
            mLicenseTimestamp = parts[parts.Length - 1];
            // Must run after LicenseText and mlicenseName are set, because validation uses the
            // text and looks up the public key by name; on failure it throws, so a bad key fails
            // construction.
            mbabelLicenseObject = CreateBabelLicense();
            mlicenseExpireDate = ParseLicenseExpireDate(LicenseExpireDateString);
            mlicenseCreatedAtDate = ParseLicenseCreatedDate(LicenseTimestamp);

            var parts_2 = LicenseVersion.Split('-');
            var parts_3 = parts_2.Last();
            // If the version holds no digits, the match value is empty and int.Parse throws
            // FormatException out of the constructor.
            mProductId = int.Parse(Regex.Match(parts_3, "\\d+").Value);
        }

        /// <summary>
        /// Checks expiry against LicenseData.ValidationDate, then VerifyDetails; the first failing
        /// check supplies errorMessage. A caught exception whose message contains "Expiry date"
        /// gets a renewal message built from the timestamp via JoinTimestamp, while any other
        /// becomes a generic message; both are logged and return false.
        /// </summary>
        public bool TryVerify(out string errorMessage)
        {
            try
            {
                if (!VerifyNotExpired(LicenseData.ValidationDate.Date, out errorMessage))
                    return false;

                if (!VerifyDetails(out errorMessage))
                    return false;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Expiry date"))
                {
                    var str = JoinTimestamp(LicenseTimestamp);

                    errorMessage = LicenseData.ProductCode + " license(s) in " + LicenseData.ProductCode + " are currently expired on " + str + "\r\n\r\nPlease take one of the following actions...\r\n( 1 ) Download updated license from https://vendor.example/licensing\r\n ( 2 ) Contact the purchase team: " + LicenseData.PurchaseEmail + StringTable.Get(28395);
                    EvtaLiaware.Logger.Log("Trying to validate IronOCR license.\r\n" + ex.Message + StringTable.Get(28481), ConsoleColor.DarkYellow);
                    return false;
                }
                errorMessage = "License key returned error with message: " + ex.Message + StringTable.Get(28481);
                EvtaLiaware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }
            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Runs the product id, creation date and, for time-limited keys only, Babel expiry checks
        /// in that order, stopping at the first failure; unlike VerifyFull it does not check the
        /// plan type.
        /// </summary>
        public bool VerifyDetails(out string errorMessage)
        {
            if (!VerifyProductId(out errorMessage))
                return false;

            if (!VerifyCreationDate(out errorMessage))
                return false;

            if (IsTimeLimited && !VerifyBabelExpireDate(out errorMessage))
                return false;

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Same sequence as TryVerify but using VerifyFull and catching only BabelLicenseException;
        /// other exceptions, such as a FormatException from VerifyProductId, reach the caller.
        /// </summary>
        public bool TryVerifyFull(out string errorMessage)
        {
            try
            {
                if (!VerifyNotExpired(LicenseData.ValidationDate.Date, out errorMessage))
                    return false;

                if (!VerifyFull(out errorMessage))
                    return false;
            }
            catch (Babel.Licensing.BabelLicenseException ex)
            {
                if (ex.Message.Contains("Expiry date"))
                {
                    errorMessage = "" + LicenseData.ProductCode + " License(s) is currently expired." + string.Format(StringTable.Get(28618), LicenseCreatedAt) + "\r\n\r\nPlease take one of the following actions...\r\n( 1 ) Download updated license from https://vendor.example/licensing\r\n ( 2 ) Contact the purchase team: " + LicenseData.PurchaseEmail + StringTable.Get(28580);
                    return false;
                }
                errorMessage = "License key returned error.\r\nPlease take one of the following actions...\r\n( 1 ) Download updated license from https://vendor.example/licensing\r\n ( 2 ) Contact the purchase team.";
                return false;
            }
            errorMessage = null;
            return true;
        }

        public bool VerifyFull(out string errorMessage)
        {
            if (!VerifyProductId(out errorMessage))
                return false;

            if (!VerifyPlanType(out errorMessage))
                return false;

            if (!VerifyCreationDate(out errorMessage))
                return false;

            if (IsTimeLimited && !VerifyBabelExpireDate(out errorMessage))
                return false;

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Does not throw for an expired key: false if the date falls on or after the expiry day,
        /// otherwise the signature and checksum comparisons decide.
        /// </summary>
        public bool IsValidAt(DateTime date)
        {
            if (VerifyNotExpired(date, out _))
            {
                return IsChecksumValid();
            }
            return false;
        }

        /// <summary>
        /// The signature is compared first, so the checksum hash is computed only when the
        /// signature part matches.
        /// </summary>
        public bool IsChecksumValid()
        {
            if (SignatureMatches())
            {
                return ChecksumMatches();
            }
            return false;
        }

        public bool IsPlanValidAt(DateTime date)
        {
            if (VerifyNotExpired(date, out _))
            {
                return IsPlanValid();
            }
            return false;
        }

        public bool IsPlanValid()
        {
            if (SignatureMatches())
            {
                return PlanVersionDiffers();
            }
            return false;
        }

        /// <summary>
        /// Hashes the string from BuildVersionString and returns true when PlanVersion is not equal
        /// to that hash.
        /// </summary>
        private bool PlanVersionDiffers()
        {
            string s = BuildVersionString();

            string versionHash = StringExtensions.GetHash(s);

            return PlanVersion != versionHash;
        }

        /// <summary>
        /// Joins every field except the checksum itself, with the license text back in its original
        /// order, appends a keyed hash of the product id using the product's salt, and compares the
        /// hash of the whole string with LicenseChecksum.
        /// </summary>
        private bool ChecksumMatches()
        {
            string s = string.Concat(new string[13]
            {
                LicenseName,
                StringTable.Get(27705),
                LicenseVersion,
                StringTable.Get(27705),
                PlanVersion,
                StringTable.Get(27705),
                GetReversedLicenseText(),
                StringTable.Get(27685),
                LicenseExpireDateString,
                StringTable.Get(27705),
                LicensePublicKey,
                StringTable.Get(27705),
                JoinWithSeparator(LicenseTimestamp, '-')
            });
            // The salt lookup by LicenseName throws KeyNotFoundException if the name has no entry.
            string expectedChecksum = StringExtensions.GetKeyedHash(mProductId.ToString(StringTable.Get(27681)), Crypto.ProductSalts[LicenseName]);

            string hmacChecksum = StringExtensions.GetHash(s + expectedChecksum);
            bool result = LicenseChecksum == hmacChecksum;
            return result;
        }

        /// <summary>
        /// Derives a plan code from the hash of BuildVersionString and the product salt, and
        /// requires it to equal the Babel license's Type.
        /// </summary>
        private bool VerifyPlanType(out string errorMessage)
        {
            string s = BuildVersionString();
            string babelVerificationHash = StringExtensions.GetHash(s);
            string planCode = StringExtensions.GetPlanCode(babelVerificationHash, Crypto.ProductSalts[LicenseName]);
            if (planCode != mbabelLicenseObject.Type)
            {
                errorMessage = "Invalid license";
                return false;
            }
            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Signs every field except the timestamp with the product salt and compares the result
        /// with the timestamp's first dash part; because the key was already split on dashes, that
        /// part is the whole timestamp.
        /// </summary>
        private bool SignatureMatches()
        {
            string signatureSource = string.Concat(new string[13]
            {
                LicenseName,
                StringTable.Get(27875),
                LicenseVersion,
                StringTable.Get(27875),
                PlanVersion,
                StringTable.Get(27875),
                GetReversedLicenseText(),
                StringTable.Get(27875),
                LicenseChecksum,
                StringTable.Get(27875),
                LicenseExpireDateString,
                StringTable.Get(27875),
                LicensePublicKey
            });
            string signature = StringExtensions.GetSignature(signatureSource, Crypto.ProductSalts[LicenseName]);

            return signature == LicenseTimestamp.Split('-')[0];
        }

        /// <summary>
        /// Requires the Babel license to carry an expiry date, within 11 days either way of the
        /// decoded one (10.5 days apart passes, 12 fails), and then requires StringHelper.Matches
        /// to succeed on the timestamp with "3".
        /// </summary>
        private bool VerifyBabelExpireDate(out string errorMessage)
        {
            if (!mbabelLicenseObject.ExpireDate.HasValue)
            {
                errorMessage = "License key Babel generation is failing.";
                EvtaLiaware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            var num = (mbabelLicenseObject.ExpireDate - mlicenseExpireDate).Value.TotalDays;

            if (Math.Abs(num) > 11.0)
            {
                errorMessage = "License key Babel expire date calculation has failed.";
                EvtaLiaware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            if (!StringHelper.Matches(LicenseTimestamp, "3", StringComparison.InvariantCulture))
            {
                errorMessage = "License Type not allowed to expire.";
                EvtaLiaware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Fails when the creation date and the decoded expiry date are more than 11 days apart in
        /// either direction.
        /// </summary>
        private bool VerifyCreationDate(out string errorMessage)
        {
            if (Math.Abs((LicenseCreatedAt - mlicenseExpireDate).TotalDays) > 11.0)
            {
                errorMessage = "License key creation has expired, please contact licensing team: http://vendor.example/contact-us/";
                EvtaLiaware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// int.Parse throws FormatException for a non-numeric Babel Id and OverflowException
        /// outside int range; TryVerify turns these into a message, TryVerifyFull does not catch
        /// them.
        /// </summary>
        private bool VerifyProductId(out string errorMessage)
        {
            int num = int.Parse(mbabelLicenseObject.Id);
            if (num != mProductId)
            {
                errorMessage = "Invalid Product ID";
                EvtaLiaware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Compares calendar days only, so on the expiry day itself the key is already rejected at
        /// any time of day; the message includes the full cleaned key.
        /// </summary>
        private bool VerifyNotExpired(DateTime date, out string errorMessage)
        {
            if (date.Date >= mlicenseExpireDate.Date)
            {
                errorMessage = LicenseData.ProductCode + " Certificate has expired, if you have renewed since " + string.Format(StringTable.Get(28071), mfullLicenseKey, mlicenseExpireDate) + " and are using the new license file\r\n\r\nYes I have renewed\r\nThe certificate has expired.\r\nLicense Code: " + LicenseData.ProductCode + "\r\nRenewal and download here https://vendor.example/purchase/renew/.\r\nHave Questions or need Help? Email " + LicenseData.SupportEmail + " support@vendor.example";
                EvtaLiaware.Logger.Log("Cert has expired or the app is unable to check the licensing.", ConsoleColor.DarkYellow);
                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Any exception during validation is logged and rethrown as LicensingException, which
        /// aborts the constructor.
        /// </summary>
        private Babel.Licensing.License CreateBabelLicense()
        {
            try
            {
                var licenseValidator = CreateLicenseValidator();
                var license = licenseValidator.Validate(LicenseText, null, null);
                return license;
            }
            catch (Exception ex)
            {
                string errorMsg =
                    $@"License key generation has failed.
Error: {ex.Message}.
Argument: <redacted>.""";
                EvtaLiaware.Logger.Log(errorMsg, ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(errorMsg);
            }
        }

        /// <summary>
        /// The public key lookup by mlicenseName throws if the name has no entry.
        /// </summary>
        private Babel.Licensing.LicenseValidator CreateLicenseValidator()
        {
            var licenseValidator = new Babel.Licensing.LicenseValidator();
            licenseValidator.PublicKey = Crypto.MapProductCodeToPublicKeys[mlicenseName];
            var result = licenseValidator;
            return result;
        }

        /// <summary>
        /// Checks run in order: not blank, then cleaned, known prefix, salt entry, at least 9 dash
        /// parts, and public key entry; each failure logs and throws LicensingException. The
        /// cleaned key is returned.
        /// </summary>
        private string ValidateLicenseKeySource(string licenseKey, License licenseData)
        {
            if (String.IsNullOrWhiteSpace(licenseKey))
            {
                var msg = "No license key exist.";
                Logger.Log(msg, ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(msg);
            }

            // For example " ab-12 !" becomes "ab-12".
            licenseKey = Regex.Replace(licenseKey, "[^A-Za-z0-9-]", "");
            licenseKey = licenseKey.Replace("_", "-");

            // With licenseData, the expected name comes from its ProductCode, upper-cased and
            // trimmed with dashes turned to underscores; without it, the key's first part
            // upper-cased is used.
            string productName = licenseData != null ? licenseData.ProductCode.ToUpperInvariant().Trim().Replace("-", "_") : licenseKey.Split('-').First().ToUpperInvariant().Trim();
            if (licenseKey.StartsWith(productName, StringComparison.InvariantCulture) == false && licenseKey.StartsWith("IRONOCR", StringComparison.InvariantCulture) == false)
            {
                var msg = "Invalid License Key";
                Logger.Log(msg, ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(msg);
            }

            if (Crypto.ProductSalts.ContainsKey(productName) == false)
            {
                Logger.Log("Invalid Product Name in License Key.", ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException($@"Invalid Product Name in License Key: {licenseData?.ProductCode}");
            }

            // Nine parts guarantee at least two license-text parts between the three leading and
            // four trailing fields.
            if (licenseKey.Split('-').Count() < 9)
            {
                Logger.Log("Invalid License Key.", ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(
                    $@"License Key has too few parts, product: {licenseData?.ProductCode}.
Expecting 9 or more. Argument: {licenseKey}");
            }

            if (Crypto.MapProductCodeToPublicKeys.ContainsKey(productName) == false)
            {
                var msg = "Invalid Product";
                Logger.Log(msg, ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(msg);
            }

            return licenseKey;
        }

        /// <summary>
        /// Keeps up to the last three dash parts in their original order and joins them with a line
        /// break and dash, so "a-b-c-d" gives b, c and d on separate lines; a string without dashes
        /// comes back unchanged.
        /// </summary>
        private static string JoinTimestamp(string timestamp)
        {
            string result = string.Join("\r\n - ", timestamp.Split('-').Reverse().Take(3).Reverse().ToArray());
            return result;
        }

        /// <summary>
        /// Parses the joined timestamp with a fixed invariant-culture format; any parse failure is
        /// logged and rethrown as LicensingException.
        /// </summary>
        private static DateTime ParseLicenseCreatedDate(string timestamp)
        {
            try
            {
                string str = JoinTimestamp(timestamp);
                DateTime createdAt = DateTime.ParseExact(str, "yyyy-MM-dd--ss-fff", CultureInfo.InvariantCulture);
                return createdAt;
            }
            catch (Exception ex)
            {
                string errorMsg =
                    $@"License key providedTime parse has failed.
Error: {ex.Message}
Argument: {timestamp}";
                EvtaLiaware.Logger.Log(errorMsg, ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(errorMsg);
            }
        }

        /// <summary>
        /// Skips the first character, decodes the rest to bytes, and reads the first eight as a
        /// double day count added to a fixed base date, so fractional days become a time of day;
        /// fewer than eight bytes make BitConverter throw, which is rethrown as LicensingException.
        /// </summary>
        private static DateTime ParseLicenseExpireDate(string expireDateCode)
        {
            DateTime dateTime, result;
            try
            {
                double num = BitConverter.ToDouble(ByteDecoder.Decode(expireDateCode.Substring(1)), 0);
                dateTime = DateTime.ParseExact("2018-01-01", "yyyy-MM-dd", CultureInfo.InvariantCulture);
                result = dateTime.AddDays(num);
                dateTime = result;
            }
            catch (Exception ex)
            {
                string errorMessage = $@"License expire date parsing has failed.
Error: {ex.Message}.
Argument: {expireDateCode}";
                EvtaLiaware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(errorMessage);
            }

            return dateTime;
        }

        /// <summary>
        /// The first element is chosen from the product salt by product id modulo 4, so id 13 picks
        /// index 1; the rest are the id, version, public key, expiry code and the decoded expiry
        /// date in a fixed format.
        /// </summary>
        private string BuildVersionString()
        {
            string result = string.Concat(new string[10]
            {
                string.Format(StringTable.Get(26288), Crypto.ProductSalts[LicenseName][mProductId % 4]),
                string.Format(StringTable.Get(26302), mProductId),
                StringTable.Get(26259),
                LicenseVersion,
                StringTable.Get(26259),
                LicensePublicKey,
                StringTable.Get(26259),
                LicenseExpireDateString,
                StringTable.Get(26259),
                mlicenseExpireDate.ToString("yyyy-MM-dd--ss-fff", CultureInfo.InvariantCulture)
            });
            return result;
        }

        /// <summary>
        /// Drops the first part of the split and joins the rest with the separator plus a fixed
        /// suffix; text without the separator yields an empty string.
        /// </summary>
        private static string JoinWithSeparator(string text, char separator)
        {
            return string.Join(string.Format("{0}___ @jdoe___", separator), text.Split(new char[1] { separator })
                                                                              .Skip(1)
                                                                              .ToArray());
        }

        private string GetReversedLicenseText()
        {
            string result = new string(LicenseText.Reverse().ToArray());
            return result;
        }

        /// <summary>
        /// The leading parse result is discarded, so that call can only throw for a malformed
        /// timestamp. The last entry reports whether the creation date is earlier than
        /// LicenseData.ValidationDate.
        /// </summary>
        internal string DescribeLicense()
        {
            ParseLicenseCreatedDate(LicenseTimestamp);
            string result = string.Concat(new string[10]
            {
                StringTable.Get(26470),
                LicenseName,
                StringTable.Get(26451),
                LicenseVersion,
                StringTable.Get(26413),
                LicensePublicKey,
                StringTable.Get(26395),
                LicenseCreatedAt.ToString("yyyy-MM-dd--ss-fff", CultureInfo.InvariantCulture),
                StringTable.Get(26589),
                string.Format(StringTable.Get(26587), LicenseCreatedAt < LicenseData.ValidationDate)
            });
            return result;
        }
    }
}

#pragma warning restore
