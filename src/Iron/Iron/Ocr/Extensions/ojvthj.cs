/*
 * Checks a license record held in an ojvtqz against itself and against the result of Babel's
 * AssemblyLicense validation. The constructor does all parsing up front. It validates the raw key
 * through Babel, decodes the encoded expiry date and pulls a numeric id from the key's last
 * segment, so a failure there throws before any check can run. The public adeqe* methods then run
 * the private checks in fixed orders: an optional date check first, then id, type, expiry and
 * signature comparisons. Each private check logs its own failure and reports it through a false
 * result or an out message.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;
using Babel.Licensing;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal class ojvthj
    {
        /// <summary>
        /// Babel's verdict on the raw key. IsIdValid, IsTypeValid and IsLicenseExpiryValid compare
        /// the record's own fields against its Id, Type and ExpireDate.
        /// </summary>
        private readonly LicenseValidationResult licenseResult;
        /// <summary>
        /// Decoded from ntkaqo once in the constructor. Every date check and BuildHashSource read
        /// this value rather than the raw string.
        /// </summary>
        private readonly DateTime expiryDate;
        /// <summary>
        /// Digits taken from the key's last segment. The value must match Babel's Id, picks one
        /// character in BuildHashSource and salts the checksum.
        /// </summary>
        private readonly int licenseId;
        public ojvtqz oxknts;
        public ojvthj(ojvtqz ywuhef)
        {
            oxknts = ywuhef;
            // Fails fast before any parsing. A null error from jpljto falls back to a fixed
            // message.
            if (!ojvtqj.jpljto(oxknts.ntkaqi.vjtrwi, out var error))
            {
                throw new LicensingException(error ?? ojvtzh.wdvcvz(22774));
            }
            // All three fields are set here, before any check method can read them.
            licenseResult = ValidateLicense();
            expiryDate = ParseExpiryDate(oxknts.ntkaqo);
            var key = oxknts.ntkaqk;
            var lastPart = key.Split((char)ojvtzi.wdvcwd(13)).Last();
            // If the pattern finds no match, Value is empty and int.Parse throws FormatException,
            // which this constructor does not catch.
            licenseId = int.Parse(Regex.Match(lastPart, ojvtzh.wdvcvz(22786)).Value);
        }
        /// <summary>
        /// Runs the checks without the type comparison and turns any exception they throw into
        /// false with a message. An exception message containing one particular text gets a longer
        /// explanation built from the last lines of ntkaqq. Every other message is wrapped, logged
        /// and returned.
        /// </summary>
        public bool adeqeo(out string ywuhef)
        {
            try
            {
                // When ntkaqt is set, the date check is skipped and only the record checks run.
                if (!oxknts.ntkaqt)
                {
                    if (!IsNotExpired(oxknts.ntkaqi.vjtrwh.Date, out ywuhef))
                    {
                        return false;
                    }
                }
                if (!adeqep(out ywuhef))
                {
                    return false;
                }
                ywuhef = null;
                return true;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains(ojvtzh.wdvcvz(22790)))
                {
                    var lastLines = GetLastLines(oxknts.ntkaqq);
                    ywuhef = oxknts.ntkaqi.vjtrwi + ojvtzh.wdvcvz(22834) +
                              oxknts.ntkaqi.vjtrwi + ojvtzh.wdvcvz(22871) +
                              lastLines + ojvtzh.wdvcvz(22905) + oxknts.ntkaqi.vjtrwj + ojvtzh.wdvcvz(22889);
                    EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(22977) + ex.Message + ojvtzh.wdvcvz(42512),
                        ConsoleColor.DarkYellow);
                    return false;
                }
                ywuhef = ojvtzh.wdvcvz(42514) + ex.Message + ojvtzh.wdvcvz(42512);
                EvtaLiaware.Logger.Log(ywuhef, ConsoleColor.DarkYellow);
                return false;
            }
        }
        /// <summary>
        /// Checks the id, then expiry consistency. The comparison with Babel's ExpireDate runs only
        /// when ntkaqs is set, so without it a record passes on the first two checks alone.
        /// </summary>
        public bool adeqep(out string ywuhef)
        {
            if (!IsIdValid(out ywuhef))
            {
                return false;
            }
            if (!IsExpiryConsistent(out ywuhef))
            {
                return false;
            }
            if (!oxknts.ntkaqs)
            {
                ywuhef = null;
                return true;
            }
            if (!IsLicenseExpiryValid(out ywuhef))
            {
                return false;
            }
            ywuhef = null;
            return true;
        }
        /// <summary>
        /// Same flow as adeqeo, but it runs adeqer, which adds the type check. It catches only
        /// LicenseException, so a FormatException from IsIdValid reaches the caller.
        /// </summary>
        public bool adeqeq(out string ywuhef)
        {
            try
            {
                if (!oxknts.ntkaqt)
                {
                    if (!IsNotExpired(oxknts.ntkaqi.vjtrwh.Date, out ywuhef))
                    {
                        return false;
                    }
                }
                if (!adeqer(out ywuhef))
                {
                    return false;
                }
                ywuhef = null;
                return true;
            }
            catch (LicenseException ex)
            {
                ex.GetType();
                // A matching message gets an explanation that includes ntkaqr. Any other
                // LicenseException gets one fixed message.
                if (ex.Message.Contains(ojvtzh.wdvcvz(42533)))
                {
                    ywuhef = ojvtzh.wdvcvz(42577) + oxknts.ntkaqi.vjtrwi + ojvtzh.wdvcvz(42587) +
                              string.Format(ojvtzh.wdvcvz(42618), oxknts.ntkaqr) + ojvtzh.wdvcvz(42599) +
                              oxknts.ntkaqi.vjtrwj + ojvtzh.wdvcvz(42606);
                    return false;
                }
                ywuhef = ojvtzh.wdvcvz(42708);
                return false;
            }
        }
        /// <summary>
        /// Like adeqep, with IsTypeValid inserted after the id check, so a mismatched type fails
        /// before the expiry checks run.
        /// </summary>
        public bool adeqer(out string ywuhef)
        {
            if (!IsIdValid(out ywuhef))
            {
                return false;
            }
            if (!IsTypeValid(out ywuhef))
            {
                return false;
            }
            if (!IsExpiryConsistent(out ywuhef))
            {
                return false;
            }
            if (!oxknts.ntkaqs)
            {
                ywuhef = null;
                return true;
            }
            if (!IsLicenseExpiryValid(out ywuhef))
            {
                return false;
            }
            ywuhef = null;
            return true;
        }
        /// <summary>
        /// Checks against a caller-supplied date instead of the stored one, then checks signature
        /// and checksum. The date error text is discarded, leaving only the bool.
        /// </summary>
        public bool adeqes(DateTime ywuhef)
        {
            if (!oxknts.ntkaqt)
            {
                return !IsNotExpired(ywuhef, out _) ? false : adeqet();
            }
            return adeqet();
        }
        /// <summary>
        /// The signature is checked first, so the checksum is computed only for records whose
        /// signature matches.
        /// </summary>
        public bool adeqet()
        {
            if (!IsSignatureValid())
            {
                return false;
            }
            return IsChecksumValid();
        }
        /// <summary>
        /// Same as adeqes, but it finishes with adeqev, which compares the hash instead of the
        /// checksum.
        /// </summary>
        public bool adeqeu(DateTime ywuhef)
        {
            if (!oxknts.ntkaqt)
            {
                return !IsNotExpired(ywuhef, out _) ? false : adeqev();
            }
            return adeqev();
        }
        public bool adeqev()
        {
            return !IsSignatureValid() ? false : IsHashValid();
        }

        /// <summary>
        /// Recomputes the hash from BuildHashSource and requires an exact match with ntkaql. A
        /// change to the key, ntkaqp, ntkaqo or the decoded expiry changes the source text.
        /// </summary>
        private bool IsHashValid()
        {
            var source = BuildHashSource();
            var hash = ojvtqu.xjeukq(source);
            return oxknts.ntkaql == hash;
        }

        /// <summary>
        /// Covers the record fields, the reversed raw key, and ntkaqq with its leading segments
        /// dropped by JoinAfterFirst. The salt comes from licenseId and the key material for
        /// ntkaqj, and the result must equal ntkaqn.
        /// </summary>
        private bool IsChecksumValid()
        {
            var source = oxknts.ntkaqj + ojvtzh.wdvcvz(42720) + oxknts.ntkaqk + ojvtzh.wdvcvz(42720) +
                          oxknts.ntkaql + ojvtzh.wdvcvz(42720) + ReverseKey() +
                          ojvtzh.wdvcvz(42726) + oxknts.ntkaqo + ojvtzh.wdvcvz(42720) +
                          oxknts.ntkaqp + ojvtzh.wdvcvz(42720) + JoinAfterFirst(oxknts.ntkaqq, (char)ojvtzi.wdvcwd(13));
            var salt = ojvtqu.xjeuks(licenseId.ToString(ojvtzh.wdvcvz(42730)), ojvtqj.bfvbxx[oxknts.ntkaqj]);
            var hash = ojvtqu.xjeukq(source + salt);
            var isValid = oxknts.ntkaqn == hash;
            return isValid;
        }

        /// <summary>
        /// Derives a type value from the same hash that IsHashValid computes and requires it to
        /// equal the type Babel reported for the raw key.
        /// </summary>
        private bool IsTypeValid(out string error)
        {
            var source = BuildHashSource();
            var hash = ojvtqu.xjeukq(source);
            var type = ojvtqu.xjeukt(hash, ojvtqj.bfvbxx[oxknts.ntkaqj]);
            if (type != licenseResult.Type)
            {
                error = ojvtzh.wdvcvz(42768);
                return false;
            }
            error = null;
            return true;
        }

        /// <summary>
        /// Signs all record fields with the key material for ntkaqj, including ntkaqn and ntkaql,
        /// the values that the checksum and hash checks compare. The result is compared with the
        /// ntkaqq segment at the index from ojvtzi.wdvcwd.
        /// </summary>
        private bool IsSignatureValid()
        {
            var source = oxknts.ntkaqj + ojvtzh.wdvcvz(42812) + oxknts.ntkaqk + ojvtzh.wdvcvz(42812) +
                          oxknts.ntkaql + ojvtzh.wdvcvz(42812) + ReverseKey() +
                          ojvtzh.wdvcvz(42812) + oxknts.ntkaqn + ojvtzh.wdvcvz(42812) +
                          oxknts.ntkaqo + ojvtzh.wdvcvz(42812) + oxknts.ntkaqp;
            var signed = ojvtqu.xjeuku(source, ojvtqj.bfvbxx[oxknts.ntkaqj]);
            var signature = signed;
            var expected = oxknts.ntkaqq.Split((char)ojvtzi.wdvcwd(13))[ojvtzi.wdvcwd(0)];
            var isValid = signature == expected;
            return isValid;
        }

        private bool IsLicenseExpiryValid(out string error)
        {

            // A license that Babel accepted without an expiry fails here, because there is nothing
            // to compare against.
            if (!licenseResult.ExpireDate.HasValue)
            {
                error = ojvtzh.wdvcvz(42786);
                EvtaLiaware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }
            TimeSpan? difference = licenseResult.ExpireDate - expiryDate;
            // The tolerance in days works in both directions. A Babel date 2.5 days before the
            // decoded expiry gives TotalDays -2.5 and Abs 2.5, which passes only if the threshold
            // is at least 2.5.
            if (Math.Abs(difference.Value.TotalDays) > ojvtzi.wdvcwg(11))
            {
                error = ojvtzh.wdvcvz(42830);
                EvtaLiaware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }
            // Finally, ntkaqq must satisfy ojvtrb.hjwpya against a fixed text using an invariant
            // comparison.
            if (!ojvtrb.hjwpya(oxknts.ntkaqq, ojvtzh.wdvcvz(42906), StringComparison.InvariantCulture))
            {
                error = ojvtzh.wdvcvz(42880);
                EvtaLiaware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }
            error = null;
            return true;
        }

        private bool IsExpiryConsistent(out string error)
        {
            // Uses the same tolerance as IsLicenseExpiryValid, but compares the record's ntkaqr
            // with the decoded expiry instead of Babel's date.
            if (Math.Abs((oxknts.ntkaqr - expiryDate).TotalDays) > ojvtzi.wdvcwg(11))
            {
                error = ojvtzh.wdvcvz(42924);
                EvtaLiaware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }
            error = null;
            return true;
        }

        private bool IsIdValid(out string error)
        {
            // int.Parse throws on a non-numeric or null Id. adeqeo catches that exception; adeqeq
            // lets it through.
            var id = int.Parse(licenseResult.Id);
            if (id != licenseId)
            {
                error = ojvtzh.wdvcvz(43000);
                EvtaLiaware.Logger.Log(error, ConsoleColor.DarkYellow);
                return false;
            }
            error = null;
            return true;
        }

        private bool IsNotExpired(DateTime date, out string error)
        {
            // Compares calendar days only, and the expiry day itself already counts as expired, so
            // a check at any time on that day fails. The logged text is fixed and differs from the
            // detailed message returned to the caller.
            if (date.Date >= expiryDate.Date)
            {
                error = oxknts.ntkaqi.vjtrwi + ojvtzh.wdvcvz(41988) +
                          string.Format(ojvtzh.wdvcvz(42020), oxknts.ntkaqh,
                              expiryDate) +
                          ojvtzh.wdvcvz(42101) + oxknts.ntkaqi.vjtrwi + ojvtzh.wdvcvz(42167) +
                          oxknts.ntkaqi.vjtrwl + ojvtzh.wdvcvz(42155);
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(42240), ConsoleColor.DarkYellow);
                return false;
            }
            error = null;
            return true;
        }
        /// <summary>
        /// Any exception from creating or validating the Babel license is logged and rethrown as
        /// LicensingException, so a bad key stops the constructor.
        /// </summary>
        private LicenseValidationResult ValidateLicense()
        {
            try
            {
                var license = CreateAssemblyLicense();
                var result = license.Validate(oxknts.ntkaqm, null, null);
                return result;
            }
            catch (Exception ex)
            {
                var message = ojvtzh.wdvcvz(42284) + ex.Message + ojvtzh.wdvcvz(42334) + oxknts.ntkaqh
                             + ojvtzh.wdvcvz(42347);
                EvtaLiaware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }

        private AssemblyLicense CreateAssemblyLicense()
        {
            // The public key comes from ojvtqj.bfvbxy, indexed by ntkaqj. This is a different
            // table from bfvbxx, which the hashing and signing steps use.
            var created = new AssemblyLicense()
            {
                PublicKey = ojvtqj.bfvbxy[oxknts.ntkaqj]
            };
            var license = created;
            return license;
        }

        /// <summary>
        /// Keeps the final segments in their original order. Reverse, Take, Reverse selects the
        /// last ones, and a text with fewer segments comes back whole.
        /// </summary>
        private static string GetLastLines(string text)
        {
            var lines = string.Join(ojvtzh.wdvcvz(42350),
                text.Split((char)ojvtzi.wdvcwd(13)).Reverse().Take(ojvtzi.wdvcwd(6)).Reverse().ToArray());
            return lines;
        }

        private static DateTime ParseExpiryDate(string encoded)
        {
            try
            {
                // Strips one prefix length when the text starts with ojvtqz.jfyvuu and a different
                // one otherwise, then treats the rest as hex.
                var hex = encoded.StartsWith(ojvtqz.jfyvuu, StringComparison.InvariantCulture)
                    ? encoded.Substring(ojvtzi.wdvcwd(4))
                    : encoded.Substring(ojvtzi.wdvcwd(1));
                // The decoded bytes are read as a double count of days in the machine's byte
                // order, so a fractional part adds a time of day. BitConverter throws if fewer
                // than eight bytes follow the offset.
                var days = BitConverter.ToDouble(ojvtqs.xgbbqm(hex), ojvtzi.wdvcwd(0));
                // An exact format with InvariantCulture keeps the base date independent of the
                // current culture.
                var baseDate = DateTime.ParseExact(ojvtzh.wdvcvz(42388), ojvtzh.wdvcvz(42371),
                    CultureInfo.InvariantCulture);
                var date = baseDate.AddDays(days);
                var result = date;
                return result;
            }
            catch (Exception ex)
            {
                // Any failure, from prefix stripping through hex decoding to date arithmetic, is
                // logged together with the encoded input and rethrown as LicensingException.
                var message = ojvtzh.wdvcvz(42418) + ex.Message + ojvtzh.wdvcvz(42404) + encoded +
                            ojvtzh.wdvcvz(42445);
                EvtaLiaware.Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
        }
        private string BuildHashSource()
        {
            // Combines one character of the key material, chosen by licenseId modulo a constant,
            // with the id, the key, ntkaqp, ntkaqo and the decoded expiry. Formatting with
            // InvariantCulture keeps this text, and so the hash, independent of the current
            // culture.
            var source = string.Format(ojvtzh.wdvcvz(42484),
                              ojvtqj.bfvbxx[oxknts.ntkaqj][licenseId % ojvtzi.wdvcwd(7)]) +
                          string.Format(ojvtzh.wdvcvz(42492), licenseId) +
                          ojvtzh.wdvcvz(42469) + oxknts.ntkaqk + ojvtzh.wdvcvz(42469) +
                          oxknts.ntkaqp + ojvtzh.wdvcvz(42469) + oxknts.ntkaqo + ojvtzh.wdvcvz(42469) +
                          expiryDate.ToString(ojvtzh.wdvcvz(42471), CultureInfo.InvariantCulture);
            return source;
        }

        private static string JoinAfterFirst(string text, char separator)
        {
            // Drops the leading segments, then rejoins the rest with a joiner formatted from the
            // separator.
            var joiner = string.Format(ojvtzh.wdvcvz(41495), separator);
            var joined = string.Join(joiner,
                text.Split(separator)
                    .Skip(ojvtzi.wdvcwd(1)).ToArray());
            return joined;
        }

        private string ReverseKey()
        {
            // Reverses the UTF-16 chars one by one. IsChecksumValid and IsSignatureValid both feed
            // this string into their source text.
            return new string(oxknts.ntkaqm.Reverse().ToArray());
        }
    }
}
