#pragma warning disable CS1591
#pragma warning disable CS0619
#pragma warning disable CS0169
#pragma warning disable CS0414
#pragma warning disable CS0649
#pragma warning disable CS0106

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using EvtaLiaware;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Validates a license against the parameters of the current machine.
    /// </summary>
    internal class vjrtjd{
        /// <summary>
        /// Result of the key validation engine; the Id, Type and ExpireDate checks all read from
        /// it, so it must be set before any public check runs.
        /// </summary>
        readonly Babel.Licensing.anv license;
        /// <summary>
        /// Decoded once from xvumde and shared by the build, license and expiry date checks so they
        /// all compare against the same instant.
        /// </summary>
        readonly DateTime buildDate;
        /// <summary>
        /// Numeric id taken from the last segment of xvumda; it is compared with license.Id and
        /// also selects the key character used in the fingerprint.
        /// </summary>
        readonly int licenseId;
        /// <summary>
        /// Current license parameters of the machine
        /// </summary>
        public vjrtsy krjnms;

        /// <summary>
        /// Initializes a new instance of the validator for the specified license parameters.
        /// </summary>
        public vjrtjd(vjrtsy parameters)
        {
            krjnms = parameters;

            // The parameters are checked before anything else so that a bad parameter set fails
            // with its own error instead of a later parse or lookup failure. A null error falls
            // back to a fixed message.
            if (!vjrtsd.queqtv(krjnms.xvumcy, out var error))
                throw new LicensingException(error ?? vjruao.xybvff(32895));

            // Must come before the later steps: a rejected key throws LicensingException here and
            // no further parsing takes place.
            license = ValidateLicense();
            buildDate = DecodeDate(krjnms.xvumde);

            string machineName = krjnms.xvumda;
            // A one-element separator array for Split. The same separator is used when the machine
            // name is split in IsMachineSignatureValid and when segments are joined elsewhere.
            char[] separators = new char[vjruap.xybvfi(1)];
            separators[vjruap.xybvfi(0)] = (char)vjruap.xybvfi(18);
            // Only the last segment carries the id. With no separator present, Last() returns the
            // whole string.
            string lastSegment = machineName.Split(separators).Last();
            // If the regex finds no match, Value is empty and int.Parse throws FormatException. A
            // value outside the int range throws OverflowException. Either one aborts
            // construction.
            licenseId = int.Parse(Regex.Match(lastSegment, vjruao.xybvff(32919)).Value);
        }                                  

        /// <summary>
        /// Checks the product license from a secure token.
        /// </summary>
        /// <returns><see langword="true"/> if the credentials are valid. <see langword="false"/> otherwise</returns>
        public bool olofxk(vjrthw context, out string message)
        {
            try {
                // When xvumdj is set the build date check is skipped entirely and only the id,
                // date and expiry checks apply.
                if (!krjnms.xvumdj) {
                    if (!CheckBuildDate(krjnms.xvumcy.wxnspj.Date, context, out message))
                        return vjruap.xybvfi(0) != 0;
                }

                // Runs only after the build date check has passed. Its own message is passed
                // through unchanged.
                if (!olofxl(context, out message))
                    return vjruap.xybvfi(0) != 0;
            }
            catch (Exception ex) {
                string format;
                // Only errors whose message contains this marker get the detailed text built from
                // the trailing segments of xvumdg. All other errors get a generic wrapper around
                // ex.Message.
                if (ex.Message.Contains(vjruao.xybvff(32911))) {
                    string segments = GetTrailingSegments(krjnms.xvumdg);
                    format = krjnms.xvumcy.wxnspk + vjruao.xybvff(32955) + krjnms.xvumcy.wxnspk + vjruao.xybvff(32984) + segments + vjruao.xybvff(33018) +
                        krjnms.xvumcy.wxnspl + vjruao.xybvff(33002);
                    Logger.Log(vjruao.xybvff(33106) + ex.Message + vjruao.xybvff(33129), (ConsoleColor)vjruap.xybvfi(12));
                }
                else {
                    format = vjruao.xybvff(33135) + ex.Message + vjruao.xybvff(33129);
                    Logger.Log(format, (ConsoleColor)vjruap.xybvfi(12));
                }
                message = vjrtss.dymurf(context, format);
                return vjruap.xybvfi(0) != 0;
            }
            // Reached only when every check passed; message is null on success.
            message = null;
            return vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Checks the license id, the license date and, if required, the expiry date.
        /// </summary>
        /// <returns><see langword="true"/> if the credentials are valid. <see langword="false"/> otherwise</returns>
        public bool olofxl(vjrthw context, out string message)
        {
            if (!CheckLicenseId(context, out message))
                return vjruap.xybvfi(0) != 0;
            if (!CheckLicenseDate(context, out message))
                return vjruap.xybvfi(0) != 0;
            if (krjnms.xvumdi) {
                if (!CheckExpireDate(context, out message))
                    return vjruap.xybvfi(0) != 0;
            }
            message = null;
            return vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Checks the product license from a volume license string.
        /// </summary>
        /// <returns><see langword="true"/> if the credentials are valid. <see langword="false"/> otherwise</returns>
        public bool olofxm(vjrthw context, out string message)
        {
            try {
                if (!krjnms.xvumdj) {
                    if (!CheckBuildDate(krjnms.xvumcy.wxnspj.Date, context, out message))
                        return vjruap.xybvfi(0) != 0;
                }

                // Unlike olofxk, only Babel.Licensing.ahi is caught here. Other exceptions, such
                // as FormatException from CheckLicenseId, propagate to the caller.
                if (!olofxn(context, out message))
                    return vjruap.xybvfi(0) != 0;
            }
            catch (Babel.Licensing.ahi ex) {
                ex.GetType();
                string format;
                if (ex.Message.Contains(vjruao.xybvff(33214))) {
                    format = vjruao.xybvff(33194) + krjnms.xvumcy.wxnspk + vjruao.xybvff(33196) + string.Format(vjruao.xybvff(33227), (object)krjnms.xvumdh) +
                        vjruao.xybvff(33220) + krjnms.xvumcy.wxnspl + vjruao.xybvff(33279);
                }
                else {
                    format = vjruao.xybvff(48697);
                    Logger.Log(format, (ConsoleColor)vjruap.xybvfi(12));
                }
                message = vjrtss.dymurf(context, format);
                return vjruap.xybvfi(0) != 0;
            }
            message = null;
            return vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Checks the license id, the license type, the license date and, if required, the expiry date.
        /// </summary>
        /// <returns><see langword="true"/> if the credentials are valid. <see langword="false"/> otherwise</returns>
        public bool olofxn(vjrthw context, out string message)
        {
            if (!CheckLicenseId(context, out message))
                return vjruap.xybvfi(0) != 0;
            // The type check sits between the id and date checks, so an id mismatch is reported
            // before a type mismatch.
            if (!CheckLicenseType(context, out message))
                return vjruap.xybvfi(0) != 0;
            if (!CheckLicenseDate(context, out message))
                return vjruap.xybvfi(0) != 0;
            // The expiry check runs only when xvumdi is set. Without it a license with no expiry
            // date still passes.
            if (krjnms.xvumdi) {
                if (!CheckExpireDate(context, out message))
                    return vjruap.xybvfi(0) != 0;
            }
            message = null;
            return vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Checks the build date, then the signatures of a secure token.
        /// </summary>
        /// <returns><see langword="true"/> if the credentials are valid. <see langword="false"/> otherwise</returns>
        public bool olofxo(DateTime date, vjrthw context)
        {
            if (!krjnms.xvumdj) {
                // A failed build date check discards its message. Callers of this overload get
                // only false.
                if (CheckBuildDate(date, context, out _))
                    return olofxp();
                return vjruap.xybvfi(0) != 0;
            }
            return olofxp();
        }


        /// <summary>
        /// Checks the signatures of a secure token.
        /// </summary>
        /// <returns><see langword="true"/> if the credentials are valid. <see langword="false"/> otherwise</returns>
        public bool olofxp()
        {
            // Short-circuits: the key signature is not recomputed when the machine signature
            // already fails.
            return IsMachineSignatureValid() && IsSignatureKeyValid();

        }

        /// <summary>
        /// Checks the build date, then the signatures of a volume key string.
        /// </summary>
        /// <returns><see langword="true"/> if the credentials are valid. <see langword="false"/> otherwise</returns>
        public bool olofxq(DateTime date, vjrthw context)
        {
            if (!krjnms.xvumdj) {
                if (CheckBuildDate(date, context, out _))
                    return olofxr();
                return vjruap.xybvfi(0) != 0;
            }
            return olofxr();
        }

        /// <summary>
        /// Checks the signatures of a volume key string.
        /// </summary>
        /// <returns><see langword="true"/> if the credentials are valid. <see langword="false"/> otherwise</returns>
        public bool olofxr()
        {
            // Both conditions must hold. The second is true only when the fingerprint hash differs
            // from xvumdb.
            return IsMachineSignatureValid() && IsFingerprintDifferent();
        }

        /// <summary>
        /// Hashes the current license state and compares it with the stored value.
        /// </summary>
        /// <returns><c>true</c> if the hash differs from the stored value; <c>false</c> otherwise.</returns>
        private bool IsFingerprintDifferent()
        {
            string fingerprint = BuildFingerprint();
            string hash = vjrtst.ehmcdy(fingerprint);
            return krjnms.xvumdb != hash;
        }

        /// <summary>
        /// Recomputes the signature key of the license and compares it with the stored key.
        /// </summary>
        /// <returns><c>true</c> if the keys match; <c>false</c> otherwise.</returns>
        private bool IsSignatureKeyValid()
        {
            // The field order and separators form the signed payload. Reordering any field changes
            // the hash, and the stored xvumdd no longer matches.
            string data = krjnms.xvumcz + vjruao.xybvff(48725) + krjnms.xvumda + vjruao.xybvff(48725) + krjnms.xvumdb + vjruao.xybvff(48725) + ReverseKey() + vjruao.xybvff(48719) + krjnms.xvumde + vjruao.xybvff(48725) +
                        krjnms.xvumdf + vjruao.xybvff(48725) + JoinAfterFirst(krjnms.xvumdg, (char)vjruap.xybvfi(18));
            // The lookup in utxitw throws KeyNotFoundException if xvumcz has no entry.
            string hash = vjrtst.ehmcea(licenseId.ToString(vjruao.xybvff(48707)), vjrtsd.utxitw[krjnms.xvumcz]);
            string signature = vjrtst.ehmcdy(data + hash);
            return krjnms.xvumdd == signature;
        }

        /// <summary>
        /// Verifies that the type derived from the license state matches the license's type.
        /// </summary>
        /// <returns><c>true</c> if the types match; <c>false</c> otherwise.</returns>
        private bool CheckLicenseType(vjrthw context, out string message)
        {
            string fingerprint = BuildFingerprint();
            string hash = vjrtst.ehmcdy(fingerprint);
            // The type is derived from the fingerprint hash and the product key, so any change to
            // BuildFingerprint changes the expected type.
            string type = vjrtst.ehmceb(hash, vjrtsd.utxitw[krjnms.xvumcz]);
            if (type != license.Type) {
                string format = vjruao.xybvff(48709);
                message = vjrtss.dymurf(context, format);
                return vjruap.xybvfi(0) != 0;
            }
            message = null;
            return vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Confirms that the first segment of the machine name matches the signature of the license parameters.
        /// </summary>
        /// <returns><c>true</c> if the signature matches; <c>false</c> otherwise.</returns>
        private bool IsMachineSignatureValid()
        {
            // The same fields as IsSignatureKeyValid, but xvumdd is included and every field uses
            // one separator. The result is compared with the first segment of xvumdg.
            string data = krjnms.xvumcz + vjruao.xybvff(48785) + krjnms.xvumda + vjruao.xybvff(48785) + krjnms.xvumdb + vjruao.xybvff(48785) + ReverseKey() + vjruao.xybvff(48785) +
                        krjnms.xvumdd + vjruao.xybvff(48785) + krjnms.xvumde + vjruao.xybvff(48785) + krjnms.xvumdf;
            string signature = vjrtst.ehmcec(data, vjrtsd.utxitw[krjnms.xvumcz]);
            string machineName = krjnms.xvumdg;
            char[] separators = new char[vjruap.xybvfi(1)];
            separators[vjruap.xybvfi(0)] = (char)vjruap.xybvfi(18);
            // Only the first segment is compared; the remaining segments feed IsSignatureKeyValid
            // through JoinAfterFirst.
            return (signature == machineName.Split(separators)[vjruap.xybvfi(0)]);
        }

        /// <summary>
        /// Checks that the license has an expiry date close to the build date and that the machine name is accepted.
        /// </summary>
        /// <returns><c>true</c> if all checks pass; <c>false</c> otherwise.</returns>
        private bool CheckExpireDate(vjrthw context, out string message)
        {
            // A license without an expiry date is rejected whenever this check runs.
            if (license.ExpireDate == null) {
                string format = vjruao.xybvff(48779);
                message = vjrtss.dymurf(context, format);
                Logger.Log(message, (ConsoleColor)vjruap.xybvfi(12));
                return vjruap.xybvfi(0) != 0;
            }
            // Math.Abs makes the window symmetric, so an expiry date too far before or too far
            // after the build date fails. For example, with a 365-day limit, expiry dates 400 days
            // before or after both fail.
            if (Math.Abs((license.ExpireDate.Value - buildDate).TotalDays) > vjruap.xybvfl(23)) {
                string format = vjruao.xybvff(48803);
                message = vjrtss.dymurf(context, format);
                Logger.Log(message, (ConsoleColor)vjruap.xybvfi(12));
                return vjruap.xybvfi(0) != 0;
            }

            // The final gate: a name rule on xvumdg, checked only after both date checks succeed.
            if (!vjrtta.dwfjul(krjnms.xvumdg, vjruao.xybvff(48891), (StringComparison)vjruap.xybvfi(4))) {
                string format = vjruao.xybvff(48881);
                message = vjrtss.dymurf(context, format);
                Logger.Log(message, (ConsoleColor)vjruap.xybvfi(12));
                return vjruap.xybvfi(0) != 0;
            }
            message = null;
            return vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Ensures the license date is close enough to the decoded build date.
        /// </summary>
        /// <returns><c>true</c> if the difference is within the allowed number of days; <c>false</c> otherwise.</returns>
        private bool CheckLicenseDate(vjrthw context, out string message)
        {
            // Uses the same symmetric day limit as the expiry check, measured from xvumdh to the
            // build date.
            if (Math.Abs((krjnms.xvumdh - buildDate).TotalDays) > vjruap.xybvfl(23)) {
                string format = vjruao.xybvff(48905);
                message = vjrtss.dymurf(context, format);
                Logger.Log(message, (ConsoleColor)vjruap.xybvfi(12));
                return vjruap.xybvfi(0) != 0;
            }
            message = null;
            return vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Checks whether the license id matches the id taken from the machine name.
        /// </summary>
        /// <returns><c>true</c> if the ids match; <c>false</c> otherwise.</returns>
        private bool CheckLicenseId(vjrthw context, out string message)
        {
            // int.Parse throws on a non-numeric or out-of-range Id. That exception is caught in
            // olofxk but not in olofxm.
            if (int.Parse(license.Id) != licenseId) {
                string format = vjruao.xybvff(48929);
                message = vjrtss.dymurf(context, format);
                Logger.Log(message, (ConsoleColor)vjruap.xybvfi(12));
                return vjruap.xybvfi(0) != 0;
            }
            message = null;
            return vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Checks whether a date precedes the build date decoded from the license.
        /// </summary>
        /// <returns><c>true</c> if the date is before the build date; <c>false</c> otherwise.</returns>
        private bool CheckBuildDate(DateTime date, vjrthw context, out string message)
        {
            // Only the date parts are compared. A date on the same day as the build date already
            // fails; it has to be strictly earlier.
            if (date.Date >= buildDate.Date) {
                string format = krjnms.xvumcy.wxnspk + vjruao.xybvff(49021) + string.Format(vjruao.xybvff(49049), (object)krjnms.xvumcw, (object)buildDate) + vjruao.xybvff(49066) +
                    krjnms.xvumcy.wxnspk + vjruao.xybvff(49132) + krjnms.xvumcy.wxnspn + vjruao.xybvff(48156);
                message = vjrtss.dymurf(context, format);
                Logger.Log(vjruao.xybvff(48205), (ConsoleColor)vjruap.xybvfi(12));
                return vjruap.xybvfi(0) != 0;
            }
            message = null;
            return vjruap.xybvfi(1) != 0;
        }

        private Babel.Licensing.anv ValidateLicense()
        {
            try {
                Babel.Licensing.anu validator = CreateLicenseValidator();
                // Any exception from the engine is logged and rethrown as LicensingException. The
                // constructor therefore never finishes with an unset license.
                return validator.Validate(krjnms.xvumdc, null, null);
            }
            catch (Exception ex) {
                string str = vjruao.xybvff(48281) + ex.Message + vjruao.xybvff(48267) + vjrtta.dwfjus(krjnms.xvumcw) + vjruao.xybvff(48288);
                Logger.Log(str, (ConsoleColor)vjruap.xybvfi(12));
                throw new LicensingException(str);
            }
        }

        /// <summary>
        /// Creates the license key validation engine with the public key of the product.
        /// </summary>
        private Babel.Licensing.anu CreateLicenseValidator()
        {
            Babel.Licensing.anu validator = new Babel.Licensing.anu();
            // The public key is chosen by xvumcz. An unknown product code throws
            // KeyNotFoundException inside the try in ValidateLicense and is wrapped there.
            validator.PublicKey = vjrtsd.utxitx[krjnms.xvumcz];
            return validator;
        }

        /// <summary>
        /// Joins the trailing segments of a delimited string.
        /// </summary>
        private static string GetTrailingSegments(string value)
        {
            IEnumerable<string> segments = value.Split((char)vjruap.xybvfi(18));
            // Reverse, Take, Reverse keeps the last segments in their original order. For example,
            // with a limit of 2, the segments a, b, c give b and c. Fewer segments than the limit
            // returns all of them.
            return string.Join(vjruao.xybvff(48347), segments.Reverse().Take(vjruap.xybvfi(6)).Reverse().ToArray());
        }

        /// <summary>
        /// Decodes the date string embedded in the token into a <see cref="DateTime"/>.
        /// </summary>
        /// <exception cref="T:EvtaLiaware.Exceptions.LicensingException"></exception>
        private static DateTime DecodeDate(string value)
        {
            try {
                // With the prefix present, a fixed-length head is removed. Otherwise only the
                // first character is dropped, so a one-character value leaves an empty payload.
                string validDate = value.StartsWith(vjrtsy.iiokou, (StringComparison)vjruap.xybvfi(4)) ? value.Substring(vjruap.xybvfi(4)) : value.Substring(vjruap.xybvfi(1));
                // BitConverter reads eight bytes in the machine's byte order and throws if fewer
                // are decoded. The value is a day count that may be fractional.
                double days = BitConverter.ToDouble(vjrtsp.dqmqbm(validDate), vjruap.xybvfi(0));
                // Fractional days carry the time of day. For example, 1.5 days adds 36 hours to
                // the base date.
                return DateTime.ParseExact(vjruao.xybvff(48349), vjruao.xybvff(48328), CultureInfo.InvariantCulture).AddDays(days);
            }
            catch (Exception ex) {
                string str = vjruao.xybvff(48327) + ex.Message + vjruao.xybvff(48373) + value + vjruao.xybvff(48386);
                Logger.Log(str, (ConsoleColor)vjruap.xybvfi(12));
                throw new LicensingException(str);
            }
        }

        /// <summary>
        /// Builds a fingerprint string from the current license state.
        /// </summary>
        private string BuildFingerprint()
        {
            // licenseId % 8 picks one character of the product key. For example, id 13 selects
            // index 5. A negative id gives a negative index and throws.
            return $"{string.Format(vjruao.xybvff(48389), (object)vjrtsd.utxitw[krjnms.xvumcz][licenseId % vjruap.xybvfi(8)])}{string.Format(vjruao.xybvff(48441), (object)licenseId)}{vjruao.xybvff(48434)}" +
                   $"{krjnms.xvumda}{vjruao.xybvff(48434)}{krjnms.xvumdf}{vjruao.xybvff(48434)}{krjnms.xvumde}{vjruao.xybvff(48434)}{buildDate.ToString(vjruao.xybvff(48436), (IFormatProvider)CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Joins all segments of a delimited string except the first one.
        /// </summary>
        private static string JoinAfterFirst(string value, char separator)
        {
            string str = string.Format(vjruao.xybvff(48416), (object)separator);
            IEnumerable<string> segments = value.Split(separator);
            // A value with no separator gives an empty string. Empty segments after the first are
            // kept, so "a||b" still yields two joined parts.
            return string.Join(str, segments.Skip(vjruap.xybvfi(1)).ToArray());
        }

        /// <summary>
        /// Returns the license key reversed.
        /// </summary>
        private string ReverseKey() => new string(krjnms.xvumdc.Reverse().ToArray());
    }
}
