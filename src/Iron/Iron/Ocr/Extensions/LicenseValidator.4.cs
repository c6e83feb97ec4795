/*
 * Checks a parsed license key against a signed license record and against dates. The constructor
 * runs a preliminary check, validates the signed part with a public key chosen by the key's kind,
 * decodes the expiry date and extracts a numeric id; a failure at any of these steps throws
 * LicensingException. Validate and ValidateStrict run a date check and then a series of checks in
 * order, stopping at the first one that fails and reporting it through an out message. IsValidAt
 * and IsLegacyValidAt return only a bool, built from a checksum over the key fields followed by a
 * signature or legacy hash comparison.
 */
namespace Iron.Ocr.Extensions
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Babel.Licensing;
    using EvtaLiaware.Exceptions;
    using EvtaLiaware;
    
    
    internal class LicenseValidator
    {
        
        /// <summary>
        /// Record produced by the licensing library from vbefis; CheckId, CheckLicenseType and
        /// CheckExpiry compare the key against it.
        /// </summary>
        private readonly Babel.Licensing.alv license;
        
        /// <summary>
        /// Decoded from vbefiu in the constructor and shared by the date, drift, expiry and
        /// hash-input checks.
        /// </summary>
        private readonly System.DateTime expiryDate;
        
        /// <summary>
        /// Digits taken from the last separator segment of vbefiq; used as the salt seed and to
        /// pick an element of the reylij entry.
        /// </summary>
        private readonly int licenseId;
        
        public xjirod KeyData;
        
        public LicenseValidator(xjirod keyData)
        {
            this.KeyData = keyData;
            string message;
            // The preliminary check runs before any parsing, so a rejected key never reaches
            // LoadLicense; a null message falls back to a fixed text.
            if ((xjirnn.kyujrp(this.KeyData.vbefio.mdaltx, out message) == false))
            {
                throw new EvtaLiaware.Exceptions.LicensingException(((string)(message ?? xjirwl.pdciqh(43657))));
            }
            this.license = this.LoadLicense();
            this.expiryDate = DecodeDate(this.KeyData.vbefiu);
            // If the pattern matches nothing, Value is an empty string and int.Parse throws
            // FormatException out of the constructor.
            this.licenseId = int.Parse(Regex.Match(this.KeyData.vbefiq.Split((char)xjirwm.pdciqk(14)).Last(), xjirwl.pdciqh(43637)).Value);
        }
        
        public bool Validate(out string message)
        {
            try
            {
                // When vbefiz is true the calendar check is skipped, and only the checks in
                // ValidateCore decide the result.
                if ((this.KeyData.vbefiz == false))
                {
                    if ((this.CheckDate(this.KeyData.vbefio.mdaltw.Date, out message) == false))
                    {
                        return false;
                    }
                }
                if ((this.ValidateCore(out message) == false))
                {
                    return false;
                }
            }
            catch (System.Exception exception)
            {
                // A message containing the marker is rebuilt from the key's name fields and the
                // last three key segments, while the raw exception text goes only to the log.
                if (exception.Message.Contains(xjirwl.pdciqh(43645)))
                {
                    string licenseKey = GetKeyTail(this.KeyData.vbefiw);
                    message = (this.KeyData.vbefio.mdaltx + (xjirwl.pdciqh(43593) + (this.KeyData.vbefio.mdaltx + (xjirwl.pdciqh(43566) + (licenseKey + (xjirwl.pdciqh(43536) + (this.KeyData.vbefio.mdalty + xjirwl.pdciqh(44000))))))));
                    global::EvtaLiaware.Logger.Log((xjirwl.pdciqh(43960) + (exception.Message + xjirwl.pdciqh(43879))), System.ConsoleColor.DarkYellow);
                    return false;
                }
                message = (xjirwl.pdciqh(43881) + (exception.Message + xjirwl.pdciqh(43879)));
                global::EvtaLiaware.Logger.Log(message, System.ConsoleColor.DarkYellow);
                return false;
            }
            // message is null only on success, so callers can treat a non-null message as a
            // failure reason.
            message = null;
            return true;
        }
        
        public bool ValidateCore(out string message)
        {
            if ((this.CheckId(out message) == false))
            {
                return false;
            }
            if ((this.CheckDateDrift(out message) == false))
            {
                return false;
            }
            // && short-circuits, so CheckExpiry (and its logging) runs only when vbefiy is true.
            if (((this.KeyData.vbefiy == true) 
                        && (this.CheckExpiry(out message) == false)))
            {
                return false;
            }
            message = null;
            return true;
        }
        
        public bool ValidateStrict(out string message)
        {
            try
            {
                if ((this.KeyData.vbefiz == false))
                {
                    if ((this.CheckDate(this.KeyData.vbefio.mdaltw.Date, out message) == false))
                    {
                        return false;
                    }
                }
                if ((this.ValidateStrictCore(out message) == false))
                {
                    return false;
                }
            }
            catch (Babel.Licensing.afn afn)
            {
                if (afn.Message.Contains(xjirwl.pdciqh(43868)))
                {
                    // The text reports vbefix through a format string, so the date appears in
                    // whatever form that format gives.
                    message = (xjirwl.pdciqh(43816) + (this.KeyData.vbefio.mdaltx + (xjirwl.pdciqh(43826) + (string.Format(xjirwl.pdciqh(43793), this.KeyData.vbefix) + (xjirwl.pdciqh(43802) + (this.KeyData.vbefio.mdalty + xjirwl.pdciqh(43237)))))));
                    return false;
                }
                message = xjirwl.pdciqh(43171);
                return false;
            }
            message = null;
            return true;
        }
        
        /// <summary>
        /// Same order as ValidateCore with CheckLicenseType added after the id check, so a wrong id
        /// is reported before a wrong type.
        /// </summary>
        public bool ValidateStrictCore(out string message)
        {
            if ((this.CheckId(out message) == false))
            {
                return false;
            }
            if ((this.CheckLicenseType(out message) == false))
            {
                return false;
            }
            if ((this.CheckDateDrift(out message) == false))
            {
                return false;
            }
            if (((this.KeyData.vbefiy == true) 
                        && (this.CheckExpiry(out message) == false)))
            {
                return false;
            }
            message = null;
            return true;
        }
        
        /// <summary>
        /// Uses the caller's date instead of the stored one; for example, checking a future date
        /// shows whether the key will still be valid then.
        /// </summary>
        public bool IsValidAt(System.DateTime date)
        {
            if ((this.KeyData.vbefiz == false))
            {
                string message;
                if (this.CheckDate(date, out message))
                {
                    return this.IsKeyValid();
                }
                return false;
            }
            return this.IsKeyValid();
        }
        
        public bool IsKeyValid()
        {
            // The checksum runs first, and because it covers vbefit, the signature compared next
            // can't be changed without breaking it.
            if (this.CheckChecksum())
            {
                return this.CheckSignature();
            }
            return false;
        }
        
        /// <summary>
        /// Mirrors IsValidAt but finishes with the legacy hash instead of the signature.
        /// </summary>
        public bool IsLegacyValidAt(System.DateTime date)
        {
            if ((this.KeyData.vbefiz == false))
            {
                string message;
                if (this.CheckDate(date, out message))
                {
                    return this.IsLegacyKeyValid();
                }
                return false;
            }
            return this.IsLegacyKeyValid();
        }
        
        public bool IsLegacyKeyValid()
        {
            if (this.CheckChecksum())
            {
                return this.CheckLegacyHash();
            }
            return false;
        }
        
        private bool CheckLegacyHash()
        {
            // The legacy hash is taken over BuildHashInput alone and must equal vbefir exactly, so
            // it depends on the decoded expiry date and the licenseId.
            string cn = this.BuildHashInput();
            string key = xjirny.eengoa(cn);
            return (this.KeyData.vbefir == key);
        }
        
        private bool CheckSignature()
        {
            // vbefiw contributes everything after its first segment, because that first segment is
            // the checksum tested in CheckChecksum.
            string cn = (this.KeyData.vbefip 
                        + (xjirwl.pdciqh(43155) 
                        + (this.KeyData.vbefiq 
                        + (xjirwl.pdciqh(43155) 
                        + (this.KeyData.vbefir 
                        + (xjirwl.pdciqh(43155) 
                        + (this.ReverseSignedKey() 
                        + (xjirwl.pdciqh(43161) 
                        + (this.KeyData.vbefiu 
                        + (xjirwl.pdciqh(43155) 
                        + (this.KeyData.vbefiv 
                        + (xjirwl.pdciqh(43155) 
                        + DropFirstSegment(this.KeyData.vbefiw, ((char)(xjirwm.pdciqk(14))))))))))))))));
            // The salt comes from the licenseId text and the reylij entry for the key's kind, so
            // two keys with the same fields but different ids hash differently.
            string salt = xjirny.eengoc(this.licenseId.ToString(xjirwl.pdciqh(43165)), xjirnn.reylij[this.KeyData.vbefip]);
            string key = xjirny.eengoa((cn + salt));
            bool valid = (this.KeyData.vbefit == key);
            return valid;
        }
        
        private bool CheckLicenseType(out string message)
        {
            string cn = this.BuildHashInput();
            string hash = xjirny.eengoa(cn);
            // The type is derived from the same hash input as the legacy check and has to equal
            // the Type in the signed record.
            string licenseType = xjirny.eengod(hash, xjirnn.reylij[this.KeyData.vbefip]);
            if ((licenseType != this.license.Type))
            {
                message = xjirwl.pdciqh(43107);
                return false;
            }
            message = null;
            return true;
        }
        
        private bool CheckChecksum()
        {
            string cn = (this.KeyData.vbefip 
                        + (xjirwl.pdciqh(43087) 
                        + (this.KeyData.vbefiq 
                        + (xjirwl.pdciqh(43087) 
                        + (this.KeyData.vbefir 
                        + (xjirwl.pdciqh(43087) 
                        + (this.ReverseSignedKey() 
                        + (xjirwl.pdciqh(43087) 
                        + (this.KeyData.vbefit 
                        + (xjirwl.pdciqh(43087) 
                        + (this.KeyData.vbefiu 
                        + (xjirwl.pdciqh(43087) 
                        + this.KeyData.vbefiv))))))))))));
            // Covers every field except vbefiw, including the reversed signed key and vbefit, and
            // is compared to the first separator segment of vbefiw.
            string hash = xjirny.eengoe(cn, xjirnn.reylij[this.KeyData.vbefip]);
            return (hash == this.KeyData.vbefiw.Split((char)xjirwm.pdciqk(14))[0]);
        }
        
        private bool CheckExpiry(out string message)
        {
            // A signed record without an ExpireDate fails outright whenever vbefiy asks for an
            // expiry check.
            if ((this.license.ExpireDate == null))
            {
                message = xjirwl.pdciqh(43093);
                global::EvtaLiaware.Logger.Log(message, System.ConsoleColor.DarkYellow);
                return false;
            }
            System.Nullable<System.DateTime> expireDate = this.license.ExpireDate;
            System.DateTime referenceDate = this.expiryDate;
            System.Nullable<System.TimeSpan> nullable;
            
            System.Nullable<System.TimeSpan> difference;
            if ((expireDate == null))
            {
                nullable = default(System.Nullable<System.TimeSpan>);
                difference = nullable;
            }
            else
            {
                // Positive when the signed date is later than the decoded one; Math.Abs below
                // makes the direction irrelevant, so a gap of 3 days either way fails only when
                // the tolerance is under 3.
                difference = new System.Nullable<System.TimeSpan>((expireDate.GetValueOrDefault() - referenceDate));
            }
            nullable = difference;
            if ((System.Math.Abs(nullable.Value.TotalDays) > xjirwm.pdciqn(11)))
            {
                message = xjirwl.pdciqh(43009);
                global::EvtaLiaware.Logger.Log(message, System.ConsoleColor.DarkYellow);
                return false;
            }
            // Second requirement: xjirof.wjsjsm must accept vbefiw together with the table string
            // under an invariant-culture comparison.
            if ((xjirof.wjsjsm(this.KeyData.vbefiw, xjirwl.pdciqh(43497), System.StringComparison.InvariantCulture) == false))
            {
                message = xjirwl.pdciqh(43507);
                global::EvtaLiaware.Logger.Log(message, System.ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        
        private bool CheckDateDrift(out string message)
        {
            // Compares vbefix with the decoded expiry date using the same day tolerance as
            // CheckExpiry; for example, 2.5 days apart passes a tolerance of 3 and fails one of 2.
            if ((System.Math.Abs((this.KeyData.vbefix - this.expiryDate).TotalDays) > xjirwm.pdciqn(11)))
            {
                message = xjirwl.pdciqh(43487);
                global::EvtaLiaware.Logger.Log(message, System.ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        
        private bool CheckId(out string message)
        {
            // license.Id must be a decimal integer, otherwise int.Parse throws instead of
            // returning false.
            int targetId = int.Parse(this.license.Id);
            if ((targetId != this.licenseId))
            {
                message = xjirwl.pdciqh(43403);
                global::EvtaLiaware.Logger.Log(message, System.ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        
        private bool CheckDate(System.DateTime date, out string message)
        {
            // Only calendar days are compared, so the expiry day itself already counts as expired
            // while 23:59 on the day before passes.
            if ((date.Date >= this.expiryDate.Date))
            {
                message = (this.KeyData.vbefio.mdaltx + (xjirwl.pdciqh(43383) + (string.Format(xjirwl.pdciqh(43351), this.KeyData.vbefin, this.expiryDate) + (xjirwl.pdciqh(43272) + (this.KeyData.vbefio.mdaltx + (xjirwl.pdciqh(44746) + (this.KeyData.vbefio.mdalua + xjirwl.pdciqh(44766))))))));
                global::EvtaLiaware.Logger.Log(xjirwl.pdciqh(44655), System.ConsoleColor.DarkYellow);
                return false;
            }
            message = null;
            return true;
        }
        
        private Babel.Licensing.alv LoadLicense()
        {
            try
            {
                Babel.Licensing.alu protector = this.CreateProtector();
                // The library decides whether vbefis is genuine under the chosen public key; its
                // exception is logged with vbefin and rethrown as a LicensingException.
                Babel.Licensing.alv validated = protector.Validate(this.KeyData.vbefis, null, null);
                return validated;
            }
            catch (System.Exception exception)
            {
                string message = (xjirwl.pdciqh(44635) + (exception.Message + (xjirwl.pdciqh(44589) + (this.KeyData.vbefin + xjirwl.pdciqh(44566)))));
                global::EvtaLiaware.Logger.Log(message, System.ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(message);
            }
        }
        
        private Babel.Licensing.alu CreateProtector()
        {
            Babel.Licensing.alu protector = new Babel.Licensing.alu();
            // vbefip selects the public key, so a kind missing from reylik fails here and surfaces
            // through LoadLicense's catch.
            protector.PublicKey = xjirnn.reylik[this.KeyData.vbefip];
            return protector;
        }
        
        private static string GetKeyTail(string key)
        {
            // Keeps the last three segments in their original order, for example s1 to s5 gives
            // s3, s4, s5; a key with fewer than three segments yields all of them.
            return string.Join(xjirwl.pdciqh(44573), key.Split((char)xjirwm.pdciqk(14)).Reverse().Take(3).Reverse().ToArray());
        }
        
        private static System.DateTime DecodeDate(string value)
        {
            try
            {
                string encoded;
                // Two leading characters are dropped when the value starts with xjirod.sflmwk and
                // one otherwise; the rest is decoded to bytes.
                encoded = (value.StartsWith(xjirod.sflmwk, System.StringComparison.InvariantCulture) 
                            ? value.Substring(2) 
                            : value.Substring(1));
                // BitConverter reads eight bytes in the machine's byte order as a day count, and
                // throws ArgumentException if fewer than eight are decoded.
                double days = System.BitConverter.ToDouble(xjirnw.qavduv(encoded), 0);
                System.DateTime origin = System.DateTime.ParseExact(xjirwl.pdciqh(45027), xjirwl.pdciqh(45038), System.Globalization.CultureInfo.InvariantCulture);
                System.DateTime result;
                // Fractional days become a time of day; for example, 10.5 gives noon ten days
                // after the origin date.
                result = origin.AddDays(days);
                return result;
            }
            catch (System.Exception exception)
            {
                string message = (xjirwl.pdciqh(45053) + (exception.Message + (xjirwl.pdciqh(45007) + (value + xjirwl.pdciqh(44984)))));
                global::EvtaLiaware.Logger.Log(message, System.ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(message);
            }
        }
        
        private string BuildHashInput()
        {
            // licenseId % 4 picks one of the first four elements, for example id 1234 picks index
            // 2, so keys of the same kind can use different elements.
            string licenseKey = string.Format(xjirwl.pdciqh(44991), xjirnn.reylij[this.KeyData.vbefip][(this.licenseId % 4)]);
            licenseKey = (licenseKey + string.Format(xjirwl.pdciqh(44935), this.licenseId));
            licenseKey = (licenseKey + xjirwl.pdciqh(44944));
            licenseKey = (licenseKey + this.KeyData.vbefiq);
            licenseKey = (licenseKey + xjirwl.pdciqh(44944));
            licenseKey = (licenseKey + this.KeyData.vbefiv);
            licenseKey = (licenseKey + xjirwl.pdciqh(44944));
            licenseKey = (licenseKey + this.KeyData.vbefiu);
            licenseKey = (licenseKey + xjirwl.pdciqh(44944));
            // The invariant culture keeps the date text, and so the hash, the same on machines
            // with different regional settings.
            licenseKey = (licenseKey + this.expiryDate.ToString(xjirwl.pdciqh(44950), System.Globalization.CultureInfo.InvariantCulture));
            return licenseKey;
        }
        
        private static string DropFirstSegment(string value, char separator)
        {
            // A single-segment value gives an empty string; for example, three segments leave the
            // last two joined by the formatted separator text.
            return string.Join(string.Format(xjirwl.pdciqh(44902), separator), value.Split(separator).Skip(1).ToArray());
        }
        
        private string ReverseSignedKey()
        {
            // The signed key is hashed reversed in both CheckChecksum and CheckSignature.
            return new string(this.KeyData.vbefis.Reverse().ToArray());
        }
        
        /// <summary>
        /// Translates a small set of codes to negative results; any code not listed, like 100, maps
        /// to -1, the same as 66.
        /// </summary>
        internal static int MapCode(int code)
        {
            int result;
            switch (code)
            {
                case 59:
                    result = -123;
                    break;
                case 66:
                    result = -1;
                    break;
                case 72:
                    result = -2;
                    break;
                case 75:
                    result = -6;
                    break;
                case 80:
                    result = -26;
                    break;
                case 84:
                    result = -7;
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
    }
}
