/*
 * Checks product license keys against per-product tables held in static dictionaries, producing a
 * yes/no result plus, for some failures, a readable message. Each validator normalizes the key,
 * splits it into positional parts, copies them into a fixed-size fields array, decodes an expiry
 * from a Base32 field, and then compares derived values (serial, dates, checksums, hashes) with
 * values carried inside the key. The online validators also pass a reversed payload to a tlpyxb
 * reader configured from productSecrets. Every validator stores the product's seed array in
 * currentSeeds before calling the hash helpers, because those helpers read that shared static
 * field rather than taking the seeds as a parameter.
 */
namespace IronOcr.Assets.Extensions
{
    internal static partial class LicenseKeyHelper
    {
        /// <summary>
        /// Per-product value keyed by normalized product code; ValidateLicenseKey and
        /// ValidateSignedLicenseKey give it to the tlpyxb reader before reading the payload. A
        /// missing key throws KeyNotFoundException, which the signed validator's narrower catch
        /// does not handle.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> productSecrets;
        /// <summary>
        /// Per-product seed arrays keyed by product code. Membership here is the only product check
        /// the validators make before indexing productSecrets and productContacts with the same
        /// code.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, int[]> productSeeds;
        /// <summary>
        /// Per-product text placed into the message built when payload reading fails with a
        /// matching exception message.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> productContacts;
        /// <summary>
        /// Seeds of the product being checked. Process-wide state: the hash helpers read whatever a
        /// validator assigned last, so concurrent checks for different products on separate threads
        /// can see each other's seeds.
        /// </summary>
        private static int[] currentSeeds;

        /// <summary>
        /// Ignores productCode and returns the same text for every product.
        /// </summary>
        private static string GetRenewalNotice(string productCode)
        {
            return tlqbmy.cxgscu("", 57920);
        }

        /// <summary>
        /// Maps a fixed set of product codes to text by exact, case-sensitive equality; any other
        /// code falls through to the final default.
        /// </summary>
        private static string GetProductLink(string productCode)
        {
            if (productCode == tlqbmy.cxgscu("", 61610))
            {
                return tlqbmy.cxgscu("", 59005);
            }
            if (productCode == tlqbmy.cxgscu("", 59655))
            {
                return tlqbmy.cxgscu("", 57602);
            }
            if (productCode == tlqbmy.cxgscu("", 57499))
            {
                return tlqbmy.cxgscu("", 63389);
            }
            if (productCode == tlqbmy.cxgscu("", 61675))
            {
                return tlqbmy.cxgscu("", 60836);
            }
            return tlqbmy.cxgscu("", 58710);
        }

        /// <summary>
        /// Ignores the assembly argument and returns the DateTime in tlqaai.hgwues, the same value
        /// the validators compare against expiry.
        /// </summary>
        public static System.DateTime GetBuildDate(System.Reflection.Assembly assembly)
        {
            return tlqaai.hgwues;
        }

        /// <summary>
        /// Returns only the trailing tokens of a field. Reversing, taking from the front and
        /// reversing back keeps the last tokens in their original order. With tokens a, b, c, d and
        /// a take count of two, the result is c and d joined by separator. Fewer tokens than the
        /// count returns all of them.
        /// </summary>
        private static string GetDateText(string field, string separator)
        {
            string[] tokens = SplitKey(field, (char)tlqbmv.cxgscu(73));
            return string.Join(separator, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Reverse(System.Linq.Enumerable.Take(System.Linq.Enumerable.Reverse(tokens), tlqbmv.cxgscu(5)))));
        }

        /// <summary>
        /// Reads the date carried in the key's last part without validating anything else. A null
        /// or blank key, or any failure while splitting or parsing, yields null rather than an
        /// exception.
        /// </summary>
        public static System.DateTime? ParseKeyDate(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }
            try
            {
                string[] parts = SplitKey(licenseKey, (char)tlqbmv.cxgscu(69));
                // Only one slot of this array is used here; it mirrors the layout the validators
                // build, so the same field position holds the date text.
                string[] fields = new string[tlqbmv.cxgscu(77)];
                fields[tlqbmv.cxgscu(31)] = parts[parts.Length - tlqbmv.cxgscu(0)];
                // ParseExact with the invariant culture makes the result independent of the
                // machine's regional settings.
                return System.DateTime.ParseExact(GetDateText(fields[tlqbmv.cxgscu(31)], tlqbmy.cxgscu("", 60920)), tlqbmy.cxgscu("", 63531), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Every early exit returns the same constant expression, and the final success return uses
        /// a different one. Message stays null for the silent rejections, so callers cannot tell
        /// those apart by message.
        /// </summary>
        internal static bool ValidateLicenseKey(string licenseKey, string productCode, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            // Strips characters matching a pattern before any comparison, so the product-code
            // prefix test and splitting operate on the cleaned key.
            licenseKey = System.Text.RegularExpressions.Regex.Replace(licenseKey, tlqbmy.cxgscu("", 62354), "");
            // The product code is upper-cased, trimmed and rewritten before the prefix test, so
            // the comparison is case-sensitive against this normalized form.
            productCode = productCode.ToUpperInvariant().Trim().Replace(tlqbmy.cxgscu("", 58221), tlqbmy.cxgscu("", 63469));
            if (!licenseKey.StartsWith(productCode))
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            if (!productSeeds.ContainsKey(productCode))
            {
                message = string.Concat(tlqbmy.cxgscu("", 57457), productCode);
                return tlqbmv.cxgscu(1) != 0;
            }
            // Must be set here, before any hash helper could run, because those helpers read
            // currentSeeds instead of a parameter.
            currentSeeds = productSeeds[productCode];
            string[] fields = new string[tlqbmv.cxgscu(77)];
            // Only the first occurrence is rewritten, which changes how the following split
            // divides the key's leading segment.
            licenseKey = ReplaceFirst(licenseKey, tlqbmy.cxgscu("", 63469), tlqbmy.cxgscu("", 58221));
            // String.Split keeps empty entries, so doubled separators produce empty parts and
            // shift every positional field that follows.
            string[] parts = SplitKey(licenseKey, (char)tlqbmv.cxgscu(69));
            // Guards the fixed-offset reads below; with fewer parts, indexing from the end would
            // overlap the leading parts or go out of range.
            if (parts.Length < tlqbmv.cxgscu(78))
            {
                string[] pieces = new string[tlqbmv.cxgscu(32)];
                pieces[tlqbmv.cxgscu(1)] = tlqbmy.cxgscu("", 62289);
                pieces[tlqbmv.cxgscu(0)] = ufvhbj(productCode);
                pieces[tlqbmv.cxgscu(20)] = tlqbmy.cxgscu("", 60129);
                pieces[tlqbmv.cxgscu(5)] = licenseKey;
                pieces[tlqbmv.cxgscu(18)] = tlqbmy.cxgscu("", 60833);
                message = string.Concat(pieces);
                return tlqbmv.cxgscu(1) != 0;
            }
            // A key can start with the product code yet fail here when the first split part is
            // longer, for example when extra characters follow the code before the first
            // separator.
            if (parts[tlqbmv.cxgscu(1)] != productCode)
            {
                string[] pieces = new string[tlqbmv.cxgscu(32)];
                pieces[tlqbmv.cxgscu(1)] = tlqbmy.cxgscu("", 58256);
                pieces[tlqbmv.cxgscu(0)] = ufvhbj(productCode);
                pieces[tlqbmv.cxgscu(20)] = tlqbmy.cxgscu("", 63303);
                pieces[tlqbmv.cxgscu(5)] = licenseKey;
                pieces[tlqbmv.cxgscu(18)] = tlqbmy.cxgscu("", 58868);
                message = string.Concat(pieces);
                return tlqbmv.cxgscu(1) != 0;
            }
            fields[tlqbmv.cxgscu(1)] = parts[tlqbmv.cxgscu(1)];
            fields[tlqbmv.cxgscu(0)] = parts[tlqbmv.cxgscu(0)];
            fields[tlqbmv.cxgscu(20)] = parts[tlqbmv.cxgscu(20)];
            // The payload spans the variable-length middle of the key: parts after a fixed leading
            // count, with a take count that depends on parts.Length. It is rejoined with the same
            // separator the split removed, so the separator may appear inside the payload.
            fields[tlqbmv.cxgscu(5)] = string.Join(tlqbmy.cxgscu("", 58221), System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(parts, tlqbmv.cxgscu(5)), parts.Length - tlqbmv.cxgscu(31)));
            // The key carries the payload in reversed character order; it is turned back before
            // being handed to the reader.
            string payload = string.Join<char>("", System.Linq.Enumerable.Reverse<char>(fields[tlqbmv.cxgscu(5)]));
            fields[tlqbmv.cxgscu(5)] = payload;
            // The last few parts are read by offsets from the end so that they stay correctly
            // placed no matter how many parts the middle payload splits into.
            fields[tlqbmv.cxgscu(18)] = parts[parts.Length - tlqbmv.cxgscu(18)];
            fields[tlqbmv.cxgscu(32)] = parts[parts.Length - tlqbmv.cxgscu(5)];
            fields[tlqbmv.cxgscu(17)] = parts[parts.Length - tlqbmv.cxgscu(20)];
            fields[tlqbmv.cxgscu(31)] = parts[parts.Length - tlqbmv.cxgscu(0)];
            // The reader must receive the product's secret before gwbres is called; it is set on a
            // new instance for every call, so nothing carries over between validations.
            tlpyxb reader = new tlpyxb();
            reader.bftvpx = productSecrets[productCode];
            try
            {
                tlpyxc content = reader.gwbres(payload, (System.Type)null, null);
                // int.Parse throws on a non-numeric or out-of-range value; the catch-all below
                // turns that into a rejection.
                int serial = int.Parse(content.wxbxeh);
                string expiryField = fields[tlqbmv.cxgscu(32)];
                // The first character of the expiry field marks whether the key is timed; the rest
                // is the Base32 encoding of a double.
                bool isTimed = expiryField[tlqbmv.cxgscu(1)] == tlqbmv.cxgscu(146);
                double days = System.BitConverter.ToDouble(Base32.Decode(expiryField.Substring(tlqbmv.cxgscu(0))), tlqbmv.cxgscu(1));
                System.DateTime expiry = System.DateTime.Parse(tlqbmy.cxgscu("", 59723)).AddDays(days);
                // Expired keys are rejected with a detailed message built from the expiry, the
                // assembly version and the current date.
                if (tlqaai.hgwues > expiry)
                {
                    string version = assembly.GetName().Version.ToString();
                    System.DateTime today = tlqaai.hgwues;
                    string[] pieces = new string[tlqbmv.cxgscu(30)];
                    pieces[tlqbmv.cxgscu(1)] = tlqbmy.cxgscu("", 62289);
                    pieces[tlqbmv.cxgscu(0)] = ufvhbj(productCode);
                    pieces[tlqbmv.cxgscu(20)] = tlqbmy.cxgscu("", 60872);
                    pieces[tlqbmv.cxgscu(5)] = expiry.ToString(tlqbmy.cxgscu("", 57652));
                    pieces[tlqbmv.cxgscu(18)] = tlqbmy.cxgscu("", 60006);
                    pieces[tlqbmv.cxgscu(32)] = version;
                    pieces[tlqbmv.cxgscu(17)] = tlqbmy.cxgscu("", 62098);
                    pieces[tlqbmv.cxgscu(31)] = ufvhbj(productCode);
                    pieces[tlqbmv.cxgscu(77)] = tlqbmy.cxgscu("", 59823);
                    pieces[tlqbmv.cxgscu(78)] = today.ToString(tlqbmy.cxgscu("", 57652));
                    pieces[tlqbmv.cxgscu(85)] = tlqbmy.cxgscu("", 57455);
                    pieces[tlqbmv.cxgscu(86)] = GetRenewalNotice(productCode);
                    pieces[tlqbmv.cxgscu(28)] = tlqbmy.cxgscu("", 58287);
                    pieces[tlqbmv.cxgscu(46)] = GetProductLink(productCode);
                    pieces[tlqbmv.cxgscu(65)] = tlqbmy.cxgscu("", 59348);
                    message = string.Concat(pieces);
                    return tlqbmv.cxgscu(1) != 0;
                }
                // The key id field must end with the serial read from the payload, tying the
                // visible key to its payload.
                if (!fields[tlqbmv.cxgscu(0)].EndsWith(serial.ToString()))
                {
                    return tlqbmv.cxgscu(1) != 0;
                }
                // The date text at the end of the key must fall within a tolerance of the expiry,
                // in either direction, because Math.Abs is taken.
                System.TimeSpan drift = System.DateTime.ParseExact(GetDateText(fields[tlqbmv.cxgscu(31)], tlqbmy.cxgscu("", 63469)), tlqbmy.cxgscu("", 57652), System.Globalization.CultureInfo.InvariantCulture) - expiry;
                if (System.Math.Abs(drift.TotalDays) > tlqbmv.rea(5))
                {
                    return tlqbmv.cxgscu(1) != 0;
                }
                // Timed keys need three further checks: an issued date in the payload, that date
                // near the expiry, and a marker string inside the last field.
                if (isTimed)
                {
                    System.DateTime? issued = content.wxbxek;
                    if (!issued.HasValue)
                    {
                        return tlqbmv.cxgscu(1) != 0;
                    }
                    drift = issued.Value - expiry;
                    if (System.Math.Abs(drift.TotalDays) > tlqbmv.rea(5))
                    {
                        return tlqbmv.cxgscu(1) != 0;
                    }
                    if (!fields[tlqbmv.cxgscu(31)].Contains(tlqbmy.cxgscu("", 62707)))
                    {
                        return tlqbmv.cxgscu(1) != 0;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only exceptions whose message contains a given text produce a message; every
                // other exception is rejected silently. The message re-reads the key's date text,
                // which is safe here because fields is filled before the try block.
                if (ex.Message.Contains(tlqbmy.cxgscu("", 62262)))
                {
                    string dateText = GetDateText(fields[tlqbmv.cxgscu(31)], tlqbmy.cxgscu("", 63469));
                    string[] pieces = new string[tlqbmv.cxgscu(31)];
                    pieces[tlqbmv.cxgscu(1)] = tlqbmy.cxgscu("", 62289);
                    pieces[tlqbmv.cxgscu(0)] = ufvhbj(productCode);
                    pieces[tlqbmv.cxgscu(20)] = tlqbmy.cxgscu("", 59197);
                    pieces[tlqbmv.cxgscu(5)] = dateText;
                    pieces[tlqbmv.cxgscu(18)] = tlqbmy.cxgscu("", 63209);
                    pieces[tlqbmv.cxgscu(32)] = productContacts[productCode];
                    pieces[tlqbmv.cxgscu(17)] = tlqbmy.cxgscu("", 61891);
                    message = string.Concat(pieces);
                }
                return tlqbmv.cxgscu(1) != 0;
            }
            return tlqbmv.cxgscu(0) != 0;
        }

        /// <summary>
        /// Follows the same flow as ValidateLicenseKey but also checks a signature carried in the
        /// payload. It catches only tlpysd, so other exceptions from parsing, Base32 decoding or
        /// dictionary lookups reach the caller.
        /// </summary>
        internal static bool ValidateSignedLicenseKey(string licenseKey, string productCode, System.Reflection.Assembly assembly, out string message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            licenseKey = System.Text.RegularExpressions.Regex.Replace(licenseKey, tlqbmy.cxgscu("", 58272), "");
            productCode = productCode.ToUpperInvariant().Trim().Replace(tlqbmy.cxgscu("", 58571), tlqbmy.cxgscu("", 58055));
            if (!licenseKey.StartsWith(productCode))
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            if (!productSeeds.ContainsKey(productCode))
            {
                message = string.Concat(tlqbmy.cxgscu("", 62792), productCode);
                return tlqbmv.cxgscu(1) != 0;
            }
            currentSeeds = productSeeds[productCode];
            string[] fields = new string[tlqbmv.cxgscu(77)];
            licenseKey = ReplaceFirst(licenseKey, tlqbmy.cxgscu("", 58055), tlqbmy.cxgscu("", 58571));
            string[] parts = SplitKey(licenseKey, (char)tlqbmv.cxgscu(69));
            if (parts.Length < tlqbmv.cxgscu(78))
            {
                string[] pieces = new string[tlqbmv.cxgscu(32)];
                pieces[tlqbmv.cxgscu(1)] = tlqbmy.cxgscu("", 63194);
                pieces[tlqbmv.cxgscu(0)] = ufvhbj(productCode);
                pieces[tlqbmv.cxgscu(20)] = tlqbmy.cxgscu("", 58227);
                pieces[tlqbmv.cxgscu(5)] = licenseKey;
                pieces[tlqbmv.cxgscu(18)] = tlqbmy.cxgscu("", 57782);
                message = string.Concat(pieces);
                return tlqbmv.cxgscu(1) != 0;
            }
            if (parts[tlqbmv.cxgscu(1)] != productCode)
            {
                string[] pieces = new string[tlqbmv.cxgscu(31)];
                pieces[tlqbmv.cxgscu(1)] = tlqbmy.cxgscu("", 60654);
                pieces[tlqbmv.cxgscu(0)] = ufvhbj(productCode);
                pieces[tlqbmv.cxgscu(20)] = tlqbmy.cxgscu("", 58470);
                pieces[tlqbmv.cxgscu(5)] = ufvhbj(productCode);
                pieces[tlqbmv.cxgscu(18)] = tlqbmy.cxgscu("", 59699);
                pieces[tlqbmv.cxgscu(32)] = licenseKey;
                pieces[tlqbmv.cxgscu(17)] = tlqbmy.cxgscu("", 60942);
                message = string.Concat(pieces);
                return tlqbmv.cxgscu(1) != 0;
            }
            fields[tlqbmv.cxgscu(1)] = parts[tlqbmv.cxgscu(1)];
            fields[tlqbmv.cxgscu(0)] = parts[tlqbmv.cxgscu(0)];
            fields[tlqbmv.cxgscu(20)] = parts[tlqbmv.cxgscu(20)];
            fields[tlqbmv.cxgscu(5)] = string.Join(tlqbmy.cxgscu("", 58571), System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(parts, tlqbmv.cxgscu(5)), parts.Length - tlqbmv.cxgscu(31)));
            string payload = string.Join<char>("", System.Linq.Enumerable.Reverse<char>(fields[tlqbmv.cxgscu(5)]));
            fields[tlqbmv.cxgscu(5)] = payload;
            fields[tlqbmv.cxgscu(18)] = parts[parts.Length - tlqbmv.cxgscu(18)];
            fields[tlqbmv.cxgscu(32)] = parts[parts.Length - tlqbmv.cxgscu(5)];
            fields[tlqbmv.cxgscu(17)] = parts[parts.Length - tlqbmv.cxgscu(20)];
            fields[tlqbmv.cxgscu(31)] = parts[parts.Length - tlqbmv.cxgscu(0)];
            tlpyxb reader = new tlpyxb();
            reader.bftvpx = productSecrets[productCode];
            try
            {
                tlpyxc content = reader.gwbres(payload, (System.Type)null, null);
                int serial = int.Parse(content.wxbxeh);
                // The signature comes from the payload, not from the visible key, so it is
                // compared against a hash rebuilt from the visible fields.
                string signature = content.wxbxei;
                string keyId = fields[tlqbmv.cxgscu(0)];
                string ownerField = fields[tlqbmv.cxgscu(17)];
                string expiryField = fields[tlqbmv.cxgscu(32)];
                bool isTimed = expiryField[tlqbmv.cxgscu(1)] == tlqbmv.cxgscu(146);
                double days = System.BitConverter.ToDouble(Base32.Decode(expiryField.Substring(tlqbmv.cxgscu(0))), tlqbmv.cxgscu(1));
                System.DateTime expiry = System.DateTime.Parse(tlqbmy.cxgscu("", 59960)).AddDays(days);
                if (tlqaai.hgwues > expiry)
                {
                    string version = assembly.GetName().Version.ToString();
                    System.DateTime today = tlqaai.hgwues;
                    object[] arguments = new object[tlqbmv.cxgscu(31)];
                    arguments[tlqbmv.cxgscu(1)] = ufvhbj(productCode);
                    arguments[tlqbmv.cxgscu(0)] = expiry.ToString(tlqbmy.cxgscu("", 62710));
                    arguments[tlqbmv.cxgscu(20)] = version;
                    arguments[tlqbmv.cxgscu(5)] = ufvhbj(productCode);
                    arguments[tlqbmv.cxgscu(18)] = today;
                    arguments[tlqbmv.cxgscu(32)] = GetRenewalNotice(productCode);
                    arguments[tlqbmv.cxgscu(17)] = GetProductLink(productCode);
                    // This branch formats one template with string.Format instead of concatenating
                    // pieces. A brace in any argument does not matter, but the template must refer
                    // only to indexes within the arguments array.
                    message = string.Format(tlqbmy.cxgscu("", 58782), arguments);
                    return tlqbmv.cxgscu(1) != 0;
                }
                // Rebuilds the signed text: a seed chosen by serial, the serial, key id, owner
                // field, raw expiry field and formatted expiry, with the separator between them.
                // The invariant culture keeps the formatted expiry the same on every machine.
                string[] signed = new string[tlqbmv.cxgscu(86)];
                // serial modulo a constant picks one entry of the product's seed array, so serials
                // that differ by a multiple of that constant use the same seed. A negative serial
                // gives a negative remainder and an out-of-range index.
                signed[tlqbmv.cxgscu(1)] = productSeeds[productCode][serial % tlqbmv.cxgscu(18)].ToString();
                signed[tlqbmv.cxgscu(0)] = tlqbmy.cxgscu("", 58055);
                signed[tlqbmv.cxgscu(20)] = serial.ToString();
                signed[tlqbmv.cxgscu(5)] = tlqbmy.cxgscu("", 58055);
                signed[tlqbmv.cxgscu(18)] = keyId;
                signed[tlqbmv.cxgscu(32)] = tlqbmy.cxgscu("", 58055);
                signed[tlqbmv.cxgscu(17)] = ownerField;
                signed[tlqbmv.cxgscu(31)] = tlqbmy.cxgscu("", 58055);
                signed[tlqbmv.cxgscu(77)] = expiryField;
                signed[tlqbmv.cxgscu(78)] = tlqbmy.cxgscu("", 58055);
                signed[tlqbmv.cxgscu(85)] = expiry.ToString(tlqbmy.cxgscu("", 62710), System.Globalization.CultureInfo.InvariantCulture);
                // The text is hashed twice, first backward with HashReversed and then with
                // HashSigned, which mixes in a seed on every character; both steps must match the
                // scheme that produced the signature.
                if (HashSigned(HashReversed(string.Concat(signed))) != signature)
                {
                    return tlqbmv.cxgscu(1) != 0;
                }
                System.TimeSpan drift = System.DateTime.ParseExact(GetDateText(fields[tlqbmv.cxgscu(31)], tlqbmy.cxgscu("", 58055)), tlqbmy.cxgscu("", 62710), System.Globalization.CultureInfo.InvariantCulture) - expiry;
                if (System.Math.Abs(drift.TotalDays) > tlqbmv.rea(5))
                {
                    return tlqbmv.cxgscu(1) != 0;
                }
                if (isTimed)
                {
                    System.DateTime? issued = content.wxbxek;
                    if (!issued.HasValue)
                    {
                        return tlqbmv.cxgscu(1) != 0;
                    }
                    drift = issued.Value - expiry;
                    if (System.Math.Abs(drift.TotalDays) > tlqbmv.rea(5))
                    {
                        return tlqbmv.cxgscu(1) != 0;
                    }
                    if (!fields[tlqbmv.cxgscu(31)].Contains(tlqbmy.cxgscu("", 57644)))
                    {
                        return tlqbmv.cxgscu(1) != 0;
                    }
                }
            }
            catch (tlpysd ex)
            {
                if (ex.Message.Contains(tlqbmy.cxgscu("", 61739)))
                {
                    string dateText = GetDateText(fields[tlqbmv.cxgscu(31)], tlqbmy.cxgscu("", 58055));
                    string[] pieces = new string[tlqbmv.cxgscu(31)];
                    pieces[tlqbmv.cxgscu(1)] = tlqbmy.cxgscu("", 63194);
                    pieces[tlqbmv.cxgscu(0)] = ufvhbj(productCode);
                    pieces[tlqbmv.cxgscu(20)] = tlqbmy.cxgscu("", 62344);
                    pieces[tlqbmv.cxgscu(5)] = dateText;
                    pieces[tlqbmv.cxgscu(18)] = tlqbmy.cxgscu("", 58299);
                    pieces[tlqbmv.cxgscu(32)] = productContacts[productCode];
                    pieces[tlqbmv.cxgscu(17)] = tlqbmy.cxgscu("", 58862);
                    message = string.Concat(pieces);
                }
                return tlqbmv.cxgscu(1) != 0;
            }
            return tlqbmv.cxgscu(0) != 0;
        }

        /// <summary>
        /// Checks a key using only its visible fields, with no secret or payload reader. The
        /// product code is the first token split on a different separator than the field split.
        /// </summary>
        internal static bool CheckOfflineKey(string licenseKey)
        {
            string productCode;
            try
            {
                // A null key, a missing token or an unknown product all throw inside this try and
                // end in the same silent rejection.
                productCode = SplitKey(licenseKey, (char)tlqbmv.cxgscu(73))[tlqbmv.cxgscu(1)];
                currentSeeds = productSeeds[productCode];
            }
            catch
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            string[] fields = new string[tlqbmv.cxgscu(77)];
            // The key is not cleaned or upper-cased here, unlike the online validators, so it must
            // already be in canonical form.
            string[] parts = SplitKey(ReplaceFirst(licenseKey, tlqbmy.cxgscu("", 60646), tlqbmy.cxgscu("", 58594)), (char)tlqbmv.cxgscu(69));
            if (parts.Length < tlqbmv.cxgscu(78))
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            fields[tlqbmv.cxgscu(1)] = parts[tlqbmv.cxgscu(1)];
            fields[tlqbmv.cxgscu(0)] = parts[tlqbmv.cxgscu(0)];
            fields[tlqbmv.cxgscu(20)] = parts[tlqbmv.cxgscu(20)];
            fields[tlqbmv.cxgscu(5)] = string.Join(tlqbmy.cxgscu("", 58594), System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(parts, tlqbmv.cxgscu(5)), parts.Length - tlqbmv.cxgscu(31)));
            fields[tlqbmv.cxgscu(18)] = parts[parts.Length - tlqbmv.cxgscu(18)];
            fields[tlqbmv.cxgscu(32)] = parts[parts.Length - tlqbmv.cxgscu(5)];
            fields[tlqbmv.cxgscu(17)] = parts[parts.Length - tlqbmv.cxgscu(20)];
            fields[tlqbmv.cxgscu(31)] = parts[parts.Length - tlqbmv.cxgscu(0)];
            string expiryField = fields[tlqbmv.cxgscu(32)];
            // Unlike the online validators, decoding errors here are not caught and reach the
            // caller.
            double days = System.BitConverter.ToDouble(Base32.Decode(expiryField.Substring(tlqbmv.cxgscu(0))), tlqbmv.cxgscu(1));
            System.DateTime expiry = System.DateTime.Parse(tlqbmy.cxgscu("", 61468)).AddDays(days);
            if (tlqaai.hgwues > expiry)
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            // The serial is the regex match on the last token of the key id field. When nothing
            // matches, Value is empty and int.Parse throws, and this method does not catch it.
            int serial = int.Parse(System.Text.RegularExpressions.Regex.Match(System.Linq.Enumerable.Last(SplitKey(fields[tlqbmv.cxgscu(0)], (char)tlqbmv.cxgscu(73))), tlqbmy.cxgscu("", 60889)).Value);
            // The checksum covers a fixed number of leading fields and must equal the first token
            // of the last field.
            string checksum = ChecksumFields(string.Join(tlqbmy.cxgscu("", 58594), System.Linq.Enumerable.Take(fields, tlqbmv.cxgscu(31))));
            if (checksum != SplitKey(fields[tlqbmv.cxgscu(31)], (char)tlqbmv.cxgscu(73))[tlqbmv.cxgscu(1)])
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            // After the checksum check, the last field is rebuilt without its first token, so the
            // signature below covers the field without the checksum.
            fields[tlqbmv.cxgscu(31)] = string.Join(tlqbmy.cxgscu("", 60646), System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(SplitKey(fields[tlqbmv.cxgscu(31)], (char)tlqbmv.cxgscu(73)), tlqbmv.cxgscu(0))));
            string signature = fields[tlqbmv.cxgscu(18)];
            // The signature slot is overwritten before the join so that the signature does not
            // hash itself.
            fields[tlqbmv.cxgscu(18)] = tlqbmy.cxgscu("", 60646);
            // The serial is formatted with a format string before HashSerial, so only the
            // formatted digits take part in the hash.
            if (signature != HashReversed(string.Concat(string.Join(tlqbmy.cxgscu("", 58594), fields), HashSerial(serial.ToString(tlqbmy.cxgscu("", 61900))))))
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            return tlqbmv.cxgscu(0) != 0;
        }

        /// <summary>
        /// Repeats CheckOfflineKey's parsing, expiry and checksum steps, then compares a stored
        /// field with a hash of the same signed text the signed validator builds.
        /// </summary>
        internal static bool CheckLegacyOfflineKey(string licenseKey)
        {
            string productCode;
            try
            {
                productCode = SplitKey(licenseKey, (char)tlqbmv.cxgscu(73))[tlqbmv.cxgscu(1)];
                currentSeeds = productSeeds[productCode];
            }
            catch
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            string[] fields = new string[tlqbmv.cxgscu(77)];
            string[] parts = SplitKey(ReplaceFirst(licenseKey, tlqbmy.cxgscu("", 63443), tlqbmy.cxgscu("", 63545)), (char)tlqbmv.cxgscu(69));
            if (parts.Length < tlqbmv.cxgscu(78))
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            fields[tlqbmv.cxgscu(1)] = parts[tlqbmv.cxgscu(1)];
            fields[tlqbmv.cxgscu(0)] = parts[tlqbmv.cxgscu(0)];
            fields[tlqbmv.cxgscu(20)] = parts[tlqbmv.cxgscu(20)];
            fields[tlqbmv.cxgscu(5)] = string.Join(tlqbmy.cxgscu("", 63545), System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(parts, tlqbmv.cxgscu(5)), parts.Length - tlqbmv.cxgscu(31)));
            fields[tlqbmv.cxgscu(18)] = parts[parts.Length - tlqbmv.cxgscu(18)];
            fields[tlqbmv.cxgscu(32)] = parts[parts.Length - tlqbmv.cxgscu(5)];
            fields[tlqbmv.cxgscu(17)] = parts[parts.Length - tlqbmv.cxgscu(20)];
            fields[tlqbmv.cxgscu(31)] = parts[parts.Length - tlqbmv.cxgscu(0)];
            string expiryField = fields[tlqbmv.cxgscu(32)];
            double days = System.BitConverter.ToDouble(Base32.Decode(expiryField.Substring(tlqbmv.cxgscu(0))), tlqbmv.cxgscu(1));
            System.DateTime expiry = System.DateTime.Parse(tlqbmy.cxgscu("", 59986)).AddDays(days);
            if (tlqaai.hgwues > expiry)
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            int serial = int.Parse(System.Text.RegularExpressions.Regex.Match(System.Linq.Enumerable.Last(SplitKey(fields[tlqbmv.cxgscu(0)], (char)tlqbmv.cxgscu(73))), tlqbmy.cxgscu("", 58166)).Value);
            string checksum = ChecksumFields(string.Join(tlqbmy.cxgscu("", 63545), System.Linq.Enumerable.Take(fields, tlqbmv.cxgscu(31))));
            if (checksum != SplitKey(fields[tlqbmv.cxgscu(31)], (char)tlqbmv.cxgscu(73))[tlqbmv.cxgscu(1)])
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            fields[tlqbmv.cxgscu(31)] = string.Join(tlqbmy.cxgscu("", 63443), System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(SplitKey(fields[tlqbmv.cxgscu(31)], (char)tlqbmv.cxgscu(73)), tlqbmv.cxgscu(0))));
            string keyId = fields[tlqbmv.cxgscu(0)];
            string ownerField = fields[tlqbmv.cxgscu(17)];
            // Kept before that field is overwritten by the recomputed hash.
            string storedHash = fields[tlqbmv.cxgscu(20)];
            string[] signed = new string[tlqbmv.cxgscu(86)];
            signed[tlqbmv.cxgscu(1)] = productSeeds[productCode][serial % tlqbmv.cxgscu(18)].ToString();
            signed[tlqbmv.cxgscu(0)] = tlqbmy.cxgscu("", 63443);
            signed[tlqbmv.cxgscu(20)] = serial.ToString();
            signed[tlqbmv.cxgscu(5)] = tlqbmy.cxgscu("", 63443);
            signed[tlqbmv.cxgscu(18)] = keyId;
            signed[tlqbmv.cxgscu(32)] = tlqbmy.cxgscu("", 63443);
            signed[tlqbmv.cxgscu(17)] = ownerField;
            signed[tlqbmv.cxgscu(31)] = tlqbmy.cxgscu("", 63443);
            signed[tlqbmv.cxgscu(77)] = expiryField;
            signed[tlqbmv.cxgscu(78)] = tlqbmy.cxgscu("", 63443);
            // Formats expiry with the current culture, unlike the invariant culture used in
            // ValidateSignedLicenseKey, so the text can vary by machine.
            signed[tlqbmv.cxgscu(85)] = expiry.ToString(tlqbmy.cxgscu("", 58894));
            fields[tlqbmv.cxgscu(20)] = HashReversed(string.Concat(signed));
            if (fields[tlqbmv.cxgscu(20)] == storedHash)
            {
                return tlqbmv.cxgscu(1) != 0;
            }
            return tlqbmv.cxgscu(0) != 0;
        }

        /// <summary>
        /// A multiply-and-add hash over each character, starting from a constant. ulong arithmetic
        /// wraps modulo 2^64 in the default unchecked context. The result is XORed with a seed,
        /// Base32-encoded, extended with a fixed suffix, and cut to a fixed-length slice.
        /// </summary>
        private static string HashWithSeed(string text)
        {
            ulong hash = (ulong)tlqbmv.rdy(24);
            for (int index = tlqbmv.cxgscu(1); index < text.Length; index += tlqbmv.cxgscu(0))
            {
                hash += text[index];
                hash *= (ulong)tlqbmv.rdy(25);
            }
            return string.Concat(Base32.Encode(System.BitConverter.GetBytes(hash ^ (ulong)currentSeeds[tlqbmv.cxgscu(0)]), tlqbmv.cxgscu(1) != 0), tlqbmy.cxgscu("", 62013)).Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(17));
        }

        /// <summary>
        /// The same scheme with its own constants, but characters are read from the end of the text
        /// toward the start as index grows, so reversing the input changes the hash. No seed is
        /// mixed in.
        /// </summary>
        private static string HashReversed(string text)
        {
            ulong hash = (ulong)tlqbmv.rdy(26);
            for (int index = tlqbmv.cxgscu(1); index < text.Length; index += tlqbmv.cxgscu(0))
            {
                hash += text[text.Length - tlqbmv.cxgscu(0) - index];
                hash *= (ulong)tlqbmv.rdy(27);
            }
            return string.Concat(Base32.Encode(System.BitConverter.GetBytes(hash), tlqbmv.cxgscu(1) != 0), tlqbmy.cxgscu("", 57350)).Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(17));
        }

        /// <summary>
        /// Returns a fixed-length slice of the formatted 64-bit hash with a suffix appended,
        /// instead of Base32 text.
        /// </summary>
        private static string HashToNumber(string text)
        {
            ulong hash = (ulong)tlqbmv.rdy(28);
            for (int index = tlqbmv.cxgscu(1); index < text.Length; index += tlqbmv.cxgscu(0))
            {
                hash += text[index];
                hash *= (ulong)tlqbmv.rdy(29);
            }
            return (hash.ToString(tlqbmy.cxgscu("", 63640)) + tlqbmy.cxgscu("", 57881)).Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(85));
        }

        /// <summary>
        /// The start value adds a seed to a constant in long arithmetic before the cast to ulong,
        /// so the result depends on currentSeeds.
        /// </summary>
        private static string HashSerial(string text)
        {
            long seed = tlqbmv.rdy(30) + currentSeeds[tlqbmv.cxgscu(5)];
            ulong hash = (ulong)seed;
            for (int index = tlqbmv.cxgscu(1); index < text.Length; index += tlqbmv.cxgscu(0))
            {
                hash += text[index];
                hash *= (ulong)tlqbmv.rdy(31);
            }
            return (hash.ToString(tlqbmy.cxgscu("", 58988)) + tlqbmy.cxgscu("", 61689)).Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(77));
        }

        /// <summary>
        /// Adds a seed before each character, so the seed's effect builds up with the length of the
        /// text.
        /// </summary>
        private static string HashSigned(string text)
        {
            ulong hash = (ulong)tlqbmv.rdy(32);
            for (int index = tlqbmv.cxgscu(1); index < text.Length; index += tlqbmv.cxgscu(0))
            {
                hash += (ulong)currentSeeds[tlqbmv.cxgscu(1)];
                hash += text[index];
                hash *= (ulong)tlqbmv.rdy(33);
            }
            return string.Concat(Base32.Encode(System.BitConverter.GetBytes(hash), tlqbmv.cxgscu(1) != 0), tlqbmy.cxgscu("", 63742)).Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(17));
        }

        /// <summary>
        /// The start value combines two different seed entries; changing either entry changes every
        /// checksum.
        /// </summary>
        private static string ChecksumFields(string text)
        {
            long seed = tlqbmv.rdy(30) + currentSeeds[tlqbmv.cxgscu(5)] - currentSeeds[tlqbmv.cxgscu(1)];
            ulong hash = (ulong)seed;
            for (int index = tlqbmv.cxgscu(1); index < text.Length; index += tlqbmv.cxgscu(0))
            {
                hash += text[index];
                hash *= (ulong)tlqbmv.rdy(34);
            }
            return string.Concat(Base32.Encode(System.BitConverter.GetBytes(hash), tlqbmv.cxgscu(1) != 0), tlqbmy.cxgscu("", 61541)).Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(17));
        }

        /// <summary>
        /// Walks the text from the end and sometimes skips an extra character when index is
        /// divisible by a seed entry. A zero seed throws DivideByZeroException. The cast keeps only
        /// the low 32 bits, and Math.Abs throws OverflowException for int.MinValue.
        /// </summary>
        private static int HashSkipping(string text)
        {
            ulong hash = (ulong)tlqbmv.rdy(35);
            int index = tlqbmv.cxgscu(1);
            while (index < text.Length)
            {
                index += index % currentSeeds[tlqbmv.cxgscu(0)] == 0 ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1);
                hash += text[text.Length - tlqbmv.cxgscu(0) - index];
                hash *= (ulong)tlqbmv.rdy(36);
                index += tlqbmv.cxgscu(0);
            }
            return System.Math.Abs((int)hash);
        }

        /// <summary>
        /// Replaces only the first occurrence of search. The result is the slice before the match,
        /// then the replacement, then the text after the matched length. String.IndexOf(string)
        /// compares using the current culture.
        /// </summary>
        private static string ReplaceFirst(string text, string search, string replacement)
        {
            int position = text.IndexOf(search);
            if (position < tlqbmv.cxgscu(1))
            {
                return text;
            }
            return text.Substring(tlqbmv.cxgscu(1), position) + replacement + text.Substring(position + search.Length);
        }

        /// <summary>
        /// Splits on a single character. Empty entries are kept, and a null value throws
        /// NullReferenceException.
        /// </summary>
        internal static string[] SplitKey(string value, char separator = '-')
        {
            char[] separators = new char[tlqbmv.cxgscu(0)];
            separators[tlqbmv.cxgscu(1)] = separator;
            return value.Split(separators);
        }

        internal static class Base32
        {
            /// <summary>
            /// The characters used for encoding; a character's position in this array is its value.
            /// </summary>
            private static readonly char[] Alphabet;
            /// <summary>
            /// Extracts one character's worth of bits. It matches BitsPerChar only when the
            /// alphabet length is a power of two.
            /// </summary>
            private static readonly int Mask;
            private static readonly int BitsPerChar;
            /// <summary>
            /// Reverse lookup from character to value. If the alphabet repeats a character, the
            /// indexer keeps the later position.
            /// </summary>
            private static System.Collections.Generic.Dictionary<char, int> charIndex;

            static Base32()
            {
                charIndex = new System.Collections.Generic.Dictionary<char, int>();
                Alphabet = tlqbmy.cxgscu("", 60656).ToCharArray();
                Mask = Alphabet.Length - tlqbmv.cxgscu(0);
                // For a power-of-two alphabet length, the trailing zero count equals the number of
                // bits each character carries.
                BitsPerChar = CountTrailingZeros(Alphabet.Length);
                for (int index = tlqbmv.cxgscu(1); index < Alphabet.Length; index += tlqbmv.cxgscu(0))
                {
                    charIndex[Alphabet[index]] = index;
                }
            }

            /// <summary>
            /// Finds the lowest set bit by halving steps: each step shifts left by a smaller amount
            /// and keeps the shift when bits remain, narrowing down the position. Zero returns a
            /// fixed constant.
            /// </summary>
            private static int CountTrailingZeros(int value)
            {
                if (value == 0)
                {
                    return tlqbmv.cxgscu(56);
                }
                int count = tlqbmv.cxgscu(36);
                int shifted = value << tlqbmv.cxgscu(122);
                if (shifted != 0)
                {
                    count -= tlqbmv.cxgscu(122);
                    value = shifted;
                }
                shifted = value << tlqbmv.cxgscu(77);
                if (shifted != 0)
                {
                    count -= tlqbmv.cxgscu(77);
                    value = shifted;
                }
                shifted = value << tlqbmv.cxgscu(18);
                if (shifted != 0)
                {
                    count -= tlqbmv.cxgscu(18);
                    value = shifted;
                }
                shifted = value << tlqbmv.cxgscu(20);
                if (shifted != 0)
                {
                    count -= tlqbmv.cxgscu(20);
                    value = shifted;
                }
                return count - (int)((uint)(value << tlqbmv.cxgscu(0)) >> tlqbmv.cxgscu(36));
            }

            internal static byte[] Decode(string encoded)
            {
                // Removes a fixed string, strips characters matching a pattern, and upper-cases
                // the text before lookup, so decoding ignores case for letters in the alphabet.
                // ToUpper uses the current culture.
                encoded = encoded.Trim().Replace(tlqbmy.cxgscu("", 62586), "");
                encoded = System.Text.RegularExpressions.Regex.Replace(encoded, tlqbmy.cxgscu("", 58427), "");
                encoded = encoded.ToUpper();
                // Input that is empty after cleanup returns a new byte array of constant length
                // instead of throwing.
                if (encoded.Length == 0)
                {
                    return new byte[tlqbmv.cxgscu(1)];
                }
                // Output size is the total bit count divided by bits per byte, rounded down, so
                // bits left at the end that do not fill a byte are dropped.
                byte[] result = new byte[encoded.Length * BitsPerChar / tlqbmv.cxgscu(77)];
                int buffer = tlqbmv.cxgscu(1);
                int outputIndex = tlqbmv.cxgscu(1);
                int bitCount = tlqbmv.cxgscu(1);
                char[] chars = encoded.ToCharArray();
                for (int index = tlqbmv.cxgscu(1); index < chars.Length; index += tlqbmv.cxgscu(0))
                {
                    char current = chars[index];
                    if (!charIndex.ContainsKey(current))
                    {
                        // The exception type is private to this class, so callers can only catch
                        // it as Exception. ValidateSignedLicenseKey's narrower catch does not
                        // handle it.
                        throw new Base32FormatException(string.Concat(tlqbmy.cxgscu("", 62727), current.ToString()));
                    }
                    // Shifts the accumulated bits left to make room for the next character's
                    // value, which is OR-ed into the low bits.
                    buffer = buffer << (BitsPerChar & tlqbmv.cxgscu(36));
                    buffer |= charIndex[current] & Mask;
                    bitCount += BitsPerChar;
                    if (bitCount >= tlqbmv.cxgscu(77))
                    {
                        // Once a byte's worth of bits is available, the top bits above the
                        // remaining count form the next output byte. Older bits shifted past the
                        // top of the int do not affect the output, because each emit reads only
                        // the bits just below it.
                        result[outputIndex] = (byte)(buffer >> (bitCount - tlqbmv.cxgscu(77) & tlqbmv.cxgscu(36)));
                        outputIndex += tlqbmv.cxgscu(0);
                        bitCount -= tlqbmv.cxgscu(77);
                    }
                }
                return result;
            }

            /// <summary>
            /// Reads the bytes as one bit stream and emits one alphabet character for each group of
            /// BitsPerChar bits. The last group is filled with zero bits on the right.
            /// </summary>
            internal static string Encode(byte[] data, bool padding = false)
            {
                if (data.Length == 0)
                {
                    return "";
                }
                // Inputs at or above a fixed length are refused with ArgumentOutOfRangeException
                // before any encoding.
                if (data.Length >= tlqbmv.cxgscu(1302))
                {
                    throw new System.ArgumentOutOfRangeException(tlqbmy.cxgscu("", 63208));
                }
                // The capacity is a ceiling division of the total bit count by bits per character,
                // so it is enough for the output before padding.
                System.Text.StringBuilder builder = new System.Text.StringBuilder((data.Length * tlqbmv.cxgscu(77) + BitsPerChar - tlqbmv.cxgscu(0)) / BitsPerChar);
                int buffer = data[tlqbmv.cxgscu(1)];
                int next = tlqbmv.cxgscu(0);
                int bitsLeft = tlqbmv.cxgscu(77);
                // The loop goes on while bits are still buffered or input bytes remain. Each pass
                // emits exactly one character.
                while (bitsLeft > tlqbmv.cxgscu(1) || next < data.Length)
                {
                    if (bitsLeft < BitsPerChar)
                    {
                        if (next < data.Length)
                        {
                            buffer = buffer << tlqbmv.cxgscu(77);
                            // The byte is masked before it is OR-ed in, so the next byte's bits
                            // land in the freed low bits.
                            buffer |= data[next] & tlqbmv.cxgscu(154);
                            next += tlqbmv.cxgscu(0);
                            bitsLeft += tlqbmv.cxgscu(77);
                        }
                        else
                        {
                            // With no input left, the buffer is shifted left by the missing bit
                            // count, which fills the final character's low bits with zeros.
                            int missing = BitsPerChar - bitsLeft;
                            buffer = buffer << (missing & tlqbmv.cxgscu(36));
                            bitsLeft += missing;
                        }
                    }
                    int position = Mask & buffer >> (bitsLeft - BitsPerChar & tlqbmv.cxgscu(36));
                    bitsLeft -= BitsPerChar;
                    builder.Append(Alphabet[position]);
                }
                if (padding)
                {
                    // Padding rounds the length up to a multiple of a fixed block size. When the
                    // length is already a multiple, the padCount ternary appends nothing.
                    int padCount = tlqbmv.cxgscu(77) - builder.Length % tlqbmv.cxgscu(77);
                    if (padCount > tlqbmv.cxgscu(1))
                    {
                        builder.Append(new string((char)tlqbmv.cxgscu(72), padCount == tlqbmv.cxgscu(77) ? tlqbmv.cxgscu(1) : padCount));
                    }
                }
                return builder.ToString();
            }

            private class Base32FormatException : System.Exception
            {
                internal Base32FormatException(string message) : base(message)
                {
                }
            }
        }
    }
}
