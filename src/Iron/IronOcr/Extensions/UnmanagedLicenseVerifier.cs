/*
 * Verifies product license keys against a product name and reports failures through a false
 * result, an optional error message and console logging through iodfys. Each Verify method
 * normalizes the key and splits it into eight fields, where the fourth field absorbs any extra
 * segments. It reads an expiry from the sixth field through KeyCodec, rejects the key if the time
 * returned by utils.GetBuildTime is later than that expiry, and then checks hashes or decoded
 * payload values. V1 and V4 pass the reversed fourth field to an iodcpq decoder keyed from
 * productKeys, while the two offline methods recompute hashes over the fields. Each Verify method
 * that gets past its product lookup stores that product's prime array in the shared currentPrimes
 * field before any hash helper reads it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;


namespace IronOcr.Extensions
    {
        internal static partial class UnmanagedLicenseVerifier<T> where T : iodftd, new()
        {

            /// <summary>
            /// Normalized product name to the key string assigned to the decoder's unuprj before a
            /// payload is decoded in V1 and V4.
            /// </summary>
            private static Dictionary<string, string> productKeys;

            /// <summary>
            /// Supplies the build time that every expiry check compares against, so expiry is
            /// judged against utils.GetBuildTime rather than the current clock.
            /// </summary>
            private static iodftd utils;
            /// <summary>
            /// Normalized product name to its prime array; the hash helpers read indexes 0, 1 and
            /// 3, and the V2 and V4 checks index it with index % 4, so each array needs at least
            /// four entries.
            /// </summary>
            private static Dictionary<string, int[]> productPrimes;
            /// <summary>
            /// Shared across calls: each Verify method overwrites it with the current product's
            /// primes, and the hash helpers below read it, so they must run only after a Verify
            /// method has set it.
            /// </summary>
            private static int[] currentPrimes;

            /// <summary>
            /// Maps a normalized product name to its display title through a chain of equality
            /// tests, returning the input unchanged when nothing matches.
            /// </summary>
            private static string GetProductTitle(string productName)
            {
                if (productName == iodiio.agynar("", 59046))
                    return iodiio.agynar("", 61967);
                if (productName == iodiio.agynar("", 59101))
                    return iodiio.agynar("", 62598);
                if (productName == iodiio.agynar("", 57885))
                    return iodiio.agynar("", 59786);
                if (productName == iodiio.agynar("", 60951))
                    return iodiio.agynar("", 61197);
                if (productName == iodiio.agynar("", 61925))
                    return iodiio.agynar("", 61022);
                if (productName == iodiio.agynar("", 59876))
                    return iodiio.agynar("", 62244);
                if (productName == iodiio.agynar("", 59139))
                    return iodiio.agynar("", 59130);
                if (productName == iodiio.agynar("", 61392))
                    return iodiio.agynar("", 63538);
                return productName;
            }

            /// <summary>
            /// Ignores productName and returns the same notice for every product.
            /// </summary>
            private static string GetLicenseNotice(string productName)
            {
                return iodiio.agynar("", 59333);
            }

            /// <summary>
            /// Returns a product-specific notice for the listed names and a shared default notice
            /// for any other name.
            /// </summary>
            private static string GetProductNotice(string productName)
            {
                if (productName == iodiio.agynar("", 62868))
                    return iodiio.agynar("", 61579);
                if (productName == iodiio.agynar("", 60170))
                    return iodiio.agynar("", 63699);
                if (productName == iodiio.agynar("", 60477))
                    return iodiio.agynar("", 61662);
                if (productName == iodiio.agynar("", 57426))
                    return iodiio.agynar("", 61450);
                if (productName == iodiio.agynar("", 59437))
                    return iodiio.agynar("", 61274);
                return iodiio.agynar("", 59473);
            }

            /// <summary>
            /// The assembly argument is not read; the result comes only from utils.
            /// </summary>
            public static DateTime GetBuildTime(Assembly assembly)
            {
                return UnmanagedLicenseVerifier<T>.utils.GetBuildTime();
            }

            /// <summary>
            /// Returns null both for blank input and for any failure during splitting or parsing,
            /// so callers cannot tell a malformed date from a missing one.
            /// </summary>
            public static DateTime? ParseExpiryDate(string date_str)
            {
                if (String.IsNullOrWhiteSpace(date_str))
                {
                    return null;
                }

                try
                {
                    // Only the segment after the last separator is used, so any prefix segments
                    // are ignored.
                    string[] split = date_str.Split((char)iodiil.agynah(10));
                    string lastPart = split[split.Length - 1];
                    // Keeps the last three pieces in their original order. For example, a segment
                    // of five pieces keeps pieces three, four and five, and a segment of two
                    // pieces keeps both.
                    string date_string = string.Join(iodiio.agynar("", 58848), lastPart.Split((char)iodiil.agynah(20)).Reverse().Take(3).Reverse().ToArray());
                    return DateTime.ParseExact(date_string, iodiio.agynar("", 63075), CultureInfo.InvariantCulture);
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Returns true only if every check passes. Each failure logs a reason, and some
            /// failures also set error_message, which otherwise stays null.
            /// </summary>
            internal static bool VerifyLicenseKeyV1(string licenseKey, string productName, Assembly ownAssembly, out string error_message)
            {
                error_message = null;
                if (String.IsNullOrWhiteSpace(licenseKey))
                {
                    iodfys.lblxvk(iodiio.agynar("", 60414), ConsoleColor.DarkYellow);
                    return false;
                }

                // Characters matched by this pattern are removed before any comparison, so the
                // prefix check and the split see the cleaned key.
                licenseKey = Regex.Replace(licenseKey, iodiio.agynar("", 59443), "");
                // The product name is upper-cased, trimmed and has one substring replaced, and
                // this normalized form is the key used for both productPrimes and productKeys.
                productName = productName.ToUpperInvariant().Trim().Replace(iodiio.agynar("", 59415), iodiio.agynar("", 61572));
                if (!licenseKey.StartsWith(productName))
                {
                    iodfys.lblxvk(iodiio.agynar("", 58123), ConsoleColor.DarkYellow);
                    return false;
                }

                if (!productPrimes.ContainsKey(productName))
                {
                    iodfys.lblxvk(iodiio.agynar("", 60764), ConsoleColor.DarkYellow);
                    error_message = iodiio.agynar("", 61666) + productName;
                    return false;
                }

                currentPrimes = productPrimes[productName];

                string[] fields = new string[8];
                // Only the first occurrence is swapped back, so later occurrences of the same text
                // inside the key are left intact.
                licenseKey = ReplaceFirst(licenseKey, iodiio.agynar("", 61572), iodiio.agynar("", 59415));

                string[] parts = licenseKey.Split((char)iodiil.agynah(10));
                // Nine parts is the minimum: three leading fields, at least two parts joined into
                // field 3, and four trailing fields.
                if (parts.Count() < 9)
                {
                    iodfys.lblxvk(iodiio.agynar("", 61113), ConsoleColor.DarkYellow);
                    error_message = string.Concat(iodiio.agynar("", 59356), GetProductTitle(productName), iodiio.agynar("", 63642), licenseKey, iodiio.agynar("", 61343));
                    return false;
                }

                if (parts[0] != productName)
                {
                    iodfys.lblxvk(iodiio.agynar("", 60597), ConsoleColor.DarkYellow);
                    error_message = string.Concat(iodiio.agynar("", 63627), GetProductTitle(productName), iodiio.agynar("", 57585), licenseKey, iodiio.agynar("", 58867));
                    return false;
                }

                // Field 3 takes parts.Length - 7 middle parts. Nine parts give field 3 the parts
                // at indexes 3 and 4, and ten parts give it indexes 3 to 5, while fields 4 to 7
                // are always the last four parts.
                fields[0] = parts[0];
                fields[1] = parts[1];
                fields[2] = parts[2];
                fields[3] = string.Join(iodiio.agynar("", 59415), parts.Skip(3).Take(parts.Length - 7));
                fields[4] = parts[parts.Length - 4];
                fields[5] = parts[parts.Length - 3];
                fields[6] = parts[parts.Length - 2];
                fields[7] = parts[parts.Length - 1];
                // The decoder receives field 3 with its characters reversed. For example, "abc" is
                // passed as "cba".
                string encoded = string.Join<char>("", fields[3].Reverse());
                fields[3] = encoded;

                iodcpq decoder = null;
                try
                {
                    decoder = new iodcpq();
                }
                catch (Exception ex)
                {
                    iodfys.lblxvk(iodiio.agynar("", 60519), ConsoleColor.DarkYellow);
                    // This rethrow sits outside the main try, so a decoder construction failure
                    // reaches the caller instead of becoming a false result.
                    throw;
                }
                // This lookup is outside the main try: a product listed in productPrimes but
                // missing from productKeys throws KeyNotFoundException to the caller.
                decoder.unuprj = productKeys[productName];

                try
                {
                    iodcpr payload;
                    try
                    {
                        payload = decoder.gmlvve(encoded, null, null);
                    }
                    catch (Exception ex)
                    {
                        // The rethrow lands in the outer catch below, which turns it into a logged
                        // false result.
                        iodfys.lblxvk(string.Concat(iodiio.agynar("", 60051), ex.Message, iodiio.agynar("", 59508), encoded, iodiio.agynar("", 60990)), ConsoleColor.DarkYellow);
                        throw;
                    }

                    // The decoded payload carries a decimal index that must match the end of field
                    // 1 further down; a non-numeric value throws and ends in the outer catch.
                    int index = int.Parse(payload.niuwrl);
                    string expiryField = fields[5];
                    // The first character of the expiry field is a trial marker, and the remaining
                    // characters hold the encoded expiry.
                    bool isTrial = expiryField[0] == iodiil.agynah(24);

                    double num;
                    try
                    {
                        num = BitConverter.ToDouble(KeyCodec.Decode(expiryField.Substring(1)), 0);
                    }
                    catch (Exception ex)
                    {
                        iodfys.lblxvk(string.Concat(iodiio.agynar("", 61126), ex.Message, iodiio.agynar("", 59508), expiryField, iodiio.agynar("", 60990)), ConsoleColor.DarkYellow);
                        throw;
                    }

                    DateTime epoch = DateTime.Parse(iodiio.agynar("", 59761));
                    // AddDays accepts fractional days, so for example a value of 1.5 yields noon
                    // of the day after the epoch.
                    DateTime expiryDate = epoch.AddDays(num);

                    // The key is rejected when the build time is later than its expiry, so a key
                    // keeps working for builds made before that date.
                    if (utils.GetBuildTime() > expiryDate)
                    {
                        ownAssembly.GetName().Version.ToString();
                        string[] message = new string[10];
                        message[0] = GetProductTitle(productName);
                        message[1] = iodiio.agynar("", 60830);
                        message[2] = licenseKey;
                        message[3] = iodiio.agynar("", 58295);
                        message[4] = expiryDate.ToString(iodiio.agynar("", 60017));
                        message[5] = iodiio.agynar("", 62065);
                        message[6] = GetProductTitle(productName);
                        message[7] = iodiio.agynar("", 58659);
                        message[8] = bleqds(productName);
                        message[9] = iodiio.agynar("", 59482);
                        error_message = string.Concat(message);
                        iodfys.lblxvk(iodiio.agynar("", 61002), ConsoleColor.DarkYellow);
                        GetBuildTime(ownAssembly);
                        return false;
                    }

                    // Field 1 must end with the decimal text of the payload index. For example,
                    // with index 42, a field 1 of "XY42" passes and "XY24" fails.
                    if (!fields[1].EndsWith(index.ToString()))
                    {
                        iodfys.lblxvk(iodiio.agynar("", 59213), ConsoleColor.DarkYellow);
                        return false;
                    }

                    // The last three pieces of field 7 form a date that must agree with the
                    // decoded expiry within the tolerance given by agynak(9), measured in either
                    // direction.
                    string date_string = string.Join(iodiio.agynar("", 61572), fields[7].Split((char)iodiil.agynah(20)).Reverse().Take(3).Reverse().ToArray());
                    TimeSpan time_delta = DateTime.ParseExact(date_string, iodiio.agynar("", 60017), CultureInfo.InvariantCulture) - expiryDate;
                    if (Math.Abs(time_delta.TotalDays) > iodiil.agynak(9))
                    {
                        iodfys.lblxvk(iodiio.agynar("", 57677), ConsoleColor.DarkYellow);
                        return false;
                    }

                    // Trial keys must also carry an issue date in the payload within the same
                    // tolerance of the expiry, and field 7 must contain a marker.
                    if (isTrial)
                    {
                        DateTime? issued = payload.niuwro;
                        if (!issued.HasValue)
                        {
                            iodfys.lblxvk(iodiio.agynar("", 62221), ConsoleColor.DarkYellow);
                            return false;
                        }

                        time_delta = issued.Value - expiryDate;
                        if (Math.Abs(time_delta.TotalDays) > iodiil.agynak(9))
                        {
                            iodfys.lblxvk(iodiio.agynar("", 58033), ConsoleColor.DarkYellow);
                            return false;
                        }

                        if (!fields[7].Contains(iodiio.agynar("", 58650)))
                        {
                            iodfys.lblxvk(iodiio.agynar("", 58091), ConsoleColor.DarkYellow);
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the main try arrives here, including rethrown decode
                    // errors. Only exceptions whose message contains this text get a user-facing
                    // error_message built from field 7's date pieces.
                    if (ex.Message.Contains(iodiio.agynar("", 62960)))
                    {
                        string expiryText = string.Join(iodiio.agynar("", 61572), fields[7].Split((char)iodiil.agynah(20)).Reverse().Take(3).Reverse().ToArray());
                        string[] message = new string[8];
                        message[0] = GetProductTitle(productName);
                        message[1] = iodiio.agynar("", 59957);
                        message[2] = GetProductTitle(productName);
                        message[3] = iodiio.agynar("", 59324);
                        message[4] = expiryText;
                        message[5] = iodiio.agynar("", 57814);
                        message[6] = bleqdr(productName);
                        message[7] = iodiio.agynar("", 60909);
                        error_message = string.Concat(message);
                        iodfys.lblxvk(string.Concat(iodiio.agynar("", 62863), ex.Message, iodiio.agynar("", 61196)), ConsoleColor.DarkYellow);
                        return false;
                    }

                    // Every other exception is only logged, leaving error_message null.
                    iodfys.lblxvk(string.Concat(iodiio.agynar("", 59868), ex.Message, iodiio.agynar("", 61196)), ConsoleColor.DarkYellow);
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Follows the same parse as V1 without logging, and also compares a recomputed hash
            /// with a value from the decoded payload.
            /// </summary>
            internal static bool VerifyLicenseKeyV4(string licenseKey, string productName, Assembly ownAssembly, out string error_message)
            {
                error_message = null;
                if (String.IsNullOrWhiteSpace(licenseKey))
                    return false;

                licenseKey = Regex.Replace(licenseKey, iodiio.agynar("", 61098), "");
                productName = productName.ToUpperInvariant().Trim().Replace(iodiio.agynar("", 61408), iodiio.agynar("", 59888));
                if (!licenseKey.StartsWith(productName))
                {
                    return false;
                }

                if (!productPrimes.ContainsKey(productName))
                {
                    error_message = iodiio.agynar("", 62385) + productName;
                    return false;
                }

                currentPrimes = productPrimes[productName];

                string[] fields = new string[8];
                licenseKey = ReplaceFirst(licenseKey, iodiio.agynar("", 59888), iodiio.agynar("", 61408));

                string[] parts = licenseKey.Split((char)iodiil.agynah(10));
                if (parts.Count() < 9)
                {
                    error_message = string.Concat(iodiio.agynar("", 61502), GetProductTitle(productName), iodiio.agynar("", 60927), licenseKey, iodiio.agynar("", 57970));
                    return false;
                }

                if (parts[0] != productName)
                {
                    string[] message = new string[7];
                    message[0] = iodiio.agynar("", 58666);
                    message[1] = GetProductTitle(productName);
                    message[2] = iodiio.agynar("", 63627);
                    message[3] = GetProductTitle(productName);
                    message[4] = iodiio.agynar("", 60676);
                    message[5] = licenseKey;
                    message[6] = iodiio.agynar("", 61680);
                    error_message = string.Concat(message);
                    return false;
                }

                fields[0] = parts[0];
                fields[1] = parts[1];
                fields[2] = parts[2];
                fields[3] = string.Join(iodiio.agynar("", 61408), parts.Skip(3).Take(parts.Length - 7));
                fields[4] = parts[parts.Length - 4];
                fields[5] = parts[parts.Length - 3];
                fields[6] = parts[parts.Length - 2];
                fields[7] = parts[parts.Length - 1];
                string encoded = string.Join<char>("", fields[3].Reverse());
                fields[3] = encoded;

                // Decoder construction and the productKeys lookup are outside the try, so their
                // exceptions reach the caller.
                iodcpq decoder = new iodcpq();
                decoder.unuprj = productKeys[productName];

                // Only iodcks exceptions are caught. Others, such as a FormatException from
                // int.Parse or an out-of-range prime index, propagate to the caller.
                try
                {
                    iodcpr payload = decoder.gmlvve(encoded, null, null);
                    int index = int.Parse(payload.niuwrl);
                    string expectedSubstring = payload.niuwrm;
                    string secondField = fields[1];
                    string sixthField = fields[6];
                    string expiryField = fields[5];
                    bool isTrial = expiryField[0] == iodiil.agynah(24);
                    // The expiry is decoded the same way as in V1: the trial marker is skipped and
                    // a double day count is added to an epoch.
                    double base64Number = BitConverter.ToDouble(KeyCodec.Decode(expiryField.Substring(1)), 0);
                    DateTime epoch = DateTime.Parse(iodiio.agynar("", 62820));
                    DateTime singularityPoint = epoch.AddDays(base64Number);
                    DateTime buildTime = utils.GetBuildTime();

                    if (buildTime > singularityPoint)
                    {
                        string version = ownAssembly.GetName().Version.ToString();
                        // The format string receives seven arguments in a fixed order: title,
                        // expiry date, assembly version, title again, build time, license notice
                        // and product notice.
                        error_message = string.Format(iodiio.agynar("", 57758),
                            GetProductTitle(productName),
                            singularityPoint.ToString(iodiio.agynar("", 61844)),
                            version,
                            GetProductTitle(productName),
                            buildTime,
                            GetLicenseNotice(productName),
                            GetProductNotice(productName));
                        return false;
                    }

                    string[] arg = new string[11];
                    // The prime is chosen by index % 4. For example, index 6 selects entry 2; a
                    // negative index gives a negative remainder and throws
                    // IndexOutOfRangeException.
                    arg[0] = productPrimes[productName][index % 4].ToString();
                    arg[1] = iodiio.agynar("", 59888);
                    arg[2] = index.ToString();
                    arg[3] = iodiio.agynar("", 59888);
                    arg[4] = secondField;
                    arg[5] = iodiio.agynar("", 59888);
                    arg[6] = sixthField;
                    arg[7] = iodiio.agynar("", 59888);
                    arg[8] = expiryField;
                    arg[9] = iodiio.agynar("", 59888);
                    // Formatting with the invariant culture keeps the hashed text identical on
                    // every machine culture.
                    arg[10] = singularityPoint.ToString(iodiio.agynar("", 61844), CultureInfo.InvariantCulture);
                    // The hash input joins the prime, index, field 1, field 6, the raw expiry
                    // field and the formatted expiry. HashReversed's output is hashed again with
                    // HashWithPrimeSteps before it is compared with the payload value.
                    var actualSubstring = HashWithPrimeSteps(HashReversed(string.Concat(arg)));

                    if (actualSubstring != expectedSubstring)
                    {
                        return false;
                    }

                    // This applies the same tolerance and trial checks as V1, but without logging.
                    string date_string = string.Join(iodiio.agynar("", 59888), fields[7].Split((char)iodiil.agynah(20)).Reverse().Take(3).Reverse().ToArray());
                    TimeSpan time_delta = DateTime.ParseExact(date_string, iodiio.agynar("", 61844), CultureInfo.InvariantCulture) - singularityPoint;
                    if (Math.Abs(time_delta.TotalDays) > iodiil.agynak(9))
                    {
                        return false;
                    }

                    if (isTrial)
                    {
                        DateTime? issued = payload.niuwro;
                        if (!issued.HasValue)
                        {
                            return false;
                        }

                        time_delta = issued.Value - singularityPoint;
                        if (Math.Abs(time_delta.TotalDays) > iodiil.agynak(9))
                        {
                            return false;
                        }

                        if (!fields[7].Contains(iodiio.agynar("", 58287)))
                        {
                            return false;
                        }
                    }
                }
                catch (iodcks ex)
                {
                    // The message built here mirrors V1's expired-key text; any other iodcks
                    // exception returns false with error_message left null.
                    if (ex.Message.Contains(iodiio.agynar("", 58098)))
                    {
                        string expiryText = string.Join(iodiio.agynar("", 59888), fields[7].Split((char)iodiil.agynah(20)).Reverse().Take(3).Reverse().ToArray());
                        string[] message = new string[7];
                        message[0] = iodiio.agynar("", 61502);
                        message[1] = GetProductTitle(productName);
                        message[2] = iodiio.agynar("", 63339);
                        message[3] = expiryText;
                        message[4] = iodiio.agynar("", 61309);
                        message[5] = bleqdr(productName);
                        message[6] = iodiio.agynar("", 58735);
                        error_message = string.Concat(message);
                        return false;
                    }

                    return false;
                }

                return true;
            }

            /// <summary>
            /// Checks a key without a decoder: an embedded checksum and a stored hash are
            /// recomputed from the fields and compared.
            /// </summary>
            internal static bool VerifyOfflineKey(string licenseKey)
            {
                if (String.IsNullOrWhiteSpace(licenseKey))
                    return false;

                licenseKey = Regex.Replace(licenseKey, iodiio.agynar("", 63477), "");
                string productName = "";
                try
                {
                    // The product name is the first piece of the key; an unknown name or empty key
                    // fails through the catch and returns false.
                    productName = licenseKey.Split((char)iodiil.agynah(20))[0];
                    currentPrimes = productPrimes[productName];
                }
                catch
                {
                    return false;
                }

                string[] fields = new string[8];
                // Unlike V1 and V4, field 3 is kept as split and is not reversed.
                string[] parts = ReplaceFirst(licenseKey, iodiio.agynar("", 60146), iodiio.agynar("", 63016)).Split((char)iodiil.agynah(10));
                if (parts.Count() < 9)
                    return false;

                fields[0] = parts[0];
                fields[1] = parts[1];
                fields[2] = parts[2];
                fields[3] = string.Join(iodiio.agynar("", 63016), parts.Skip(3).Take(parts.Length - 7));
                fields[4] = parts[parts.Length - 4];
                fields[5] = parts[parts.Length - 3];
                fields[6] = parts[parts.Length - 2];
                fields[7] = parts[parts.Length - 1];

                string expiryField = fields[5];
                // This decode is outside any try, so invalid characters or too few bytes throw to
                // the caller.
                double days = BitConverter.ToDouble(KeyCodec.Decode(expiryField.Substring(1)), 0);
                DateTime epoch = DateTime.Parse(iodiio.agynar("", 59508));
                DateTime expiryDate = epoch.AddDays(days);
                if (utils.GetBuildTime() > expiryDate)
                    return false;

                // The index is the regex match taken from the last piece of field 1; if nothing
                // matches, int.Parse receives an empty string and throws.
                int index = int.Parse(Regex.Match(fields[1].Split((char)iodiil.agynah(20)).Last(), iodiio.agynar("", 62515)).Value);
                // The checksum covers fields 0 to 6 as originally split and must equal the first
                // piece of field 7, so it is computed before field 7 or field 4 is changed.
                string checksum = HashChecksum(string.Join(iodiio.agynar("", 63016), fields.Take(7)));
                if (checksum != fields[7].Split((char)iodiil.agynah(20))[0])
                    return false;

                // Field 7 loses its checksum piece before the stored-hash check, so that hash
                // covers field 7 without it.
                fields[7] = string.Join(iodiio.agynar("", 60146), fields[7].Split((char)iodiil.agynah(20)).Skip(1).ToArray());
                string storedHash = fields[4];
                // Field 4 holds the stored hash, so it is replaced by fixed text before hashing;
                // the hash cannot include its own value.
                fields[4] = iodiio.agynar("", 60146);
                // The expected hash covers all eight fields, joined, plus HashWithPrime of the
                // index formatted with a fixed format.
                if (storedHash != HashReversed(string.Join(iodiio.agynar("", 63016), fields) + HashWithPrime(index.ToString(iodiio.agynar("", 59405)))))
                    return false;

                return true;
            }

            /// <summary>
            /// Shares the parse, expiry and checksum steps of VerifyOfflineKey, but the stored hash
            /// lives in field 2 and is recomputed from the same inputs V4 uses, without the second
            /// hashing pass.
            /// </summary>
            internal static bool VerifyOfflineKeyV2(string licenseKey)
            {
                if (String.IsNullOrWhiteSpace(licenseKey))
                    return false;

                licenseKey = Regex.Replace(licenseKey, iodiio.agynar("", 58956), "");
                string productName = "";
                try
                {
                    productName = licenseKey.Split((char)iodiil.agynah(20))[0];
                    currentPrimes = productPrimes[productName];
                }
                catch
                {
                    return false;
                }

                string[] fields = new string[8];
                string[] parts = ReplaceFirst(licenseKey, iodiio.agynar("", 60097), iodiio.agynar("", 62538)).Split((char)iodiil.agynah(10));
                if (parts.Count() < 9)
                    return false;

                fields[0] = parts[0];
                fields[1] = parts[1];
                fields[2] = parts[2];
                fields[3] = string.Join(iodiio.agynar("", 62538), parts.Skip(3).Take(parts.Length - 7));
                fields[4] = parts[parts.Length - 4];
                fields[5] = parts[parts.Length - 3];
                fields[6] = parts[parts.Length - 2];
                fields[7] = parts[parts.Length - 1];

                string expiryField = fields[5];
                double days = BitConverter.ToDouble(KeyCodec.Decode(expiryField.Substring(1)), 0);
                DateTime epoch = DateTime.Parse(iodiio.agynar("", 61136));
                DateTime expiryDate = epoch.AddDays(days);
                if (utils.GetBuildTime() > expiryDate)
                    return false;

                int index = int.Parse(Regex.Match(fields[1].Split((char)iodiil.agynah(20)).Last(), iodiio.agynar("", 60390)).Value);
                string checksum = HashChecksum(string.Join(iodiio.agynar("", 62538), fields.Take(7)));
                if (checksum != fields[7].Split((char)iodiil.agynah(20))[0])
                    return false;

                fields[7] = string.Join(iodiio.agynar("", 60097), fields[7].Split((char)iodiil.agynah(20)).Skip(1).ToArray());

                string secondField = fields[1];
                string sixthField = fields[6];
                // Field 2 is saved before it is overwritten, because the recomputed hash is
                // written into the same slot.
                string storedHash = fields[2];
                string[] arg = new string[11];
                arg[0] = productPrimes[productName][index % 4].ToString();
                arg[1] = iodiio.agynar("", 60097);
                arg[2] = index.ToString();
                arg[3] = iodiio.agynar("", 60097);
                arg[4] = secondField;
                arg[5] = iodiio.agynar("", 60097);
                arg[6] = sixthField;
                arg[7] = iodiio.agynar("", 60097);
                arg[8] = expiryField;
                arg[9] = iodiio.agynar("", 60097);
                // This ToString call has no culture argument, so the expiry text follows the
                // current culture, unlike V4's invariant formatting.
                arg[10] = expiryDate.ToString(iodiio.agynar("", 61860));
                fields[2] = HashReversed(string.Concat(arg));

                return fields[2] == storedHash;
            }

            /// <summary>
            /// This hash and the ones below share a multiply-add loop over ulong. In the default
            /// unchecked context the arithmetic wraps modulo 2^64, and only the low bits of the
            /// final value matter.
            /// </summary>
            private static string HashWithSalt(string token)
            {
                ulong value = (ulong)iodiil.agynai(108);
                for (int i = 0; i < token.Length; i++)
                {
                    value = value + token[i];
                    value *= (ulong)iodiil.agynai(109);
                }

                // XOR with currentPrimes[0] makes the result product-specific. The suffix is
                // appended before Substring(0, 7), so the result is always exactly seven
                // characters as long as the combined text reaches that length.
                return string.Concat(KeyCodec.Encode(BitConverter.GetBytes(value ^ (ulong)currentPrimes[0]), false), iodiio.agynar("", 57705)).Substring(0, 7);
            }

            /// <summary>
            /// Processes characters from last to first. For "ab", 'b' is added and multiplied
            /// first, then 'a'.
            /// </summary>
            private static string HashReversed(string token)
            {
                ulong value = (ulong)iodiil.agynai(110);
                for (int i = 0; i < token.Length; i++)
                {
                    value = value + token[token.Length - 1 - i];
                    value *= (ulong)iodiil.agynai(111);
                }

                return string.Concat(KeyCodec.Encode(BitConverter.GetBytes(value), false), iodiio.agynar("", 59488)).Substring(0, 7);
            }

            private static string HashToNumber(string token)
            {
                ulong value = (ulong)iodiil.agynai(112);
                for (int i = 0; i < token.Length; i++)
                {
                    value = value + token[i];
                    value *= (ulong)iodiil.agynai(113);
                }

                // The decimal form of the value, with a suffix, is cut to its first 10 characters.
                return (value.ToString(iodiio.agynar("", 62139)) + iodiio.agynar("", 59861)).Substring(0, 10);
            }

            private static string HashWithPrime(string token)
            {
                // The seed depends on currentPrimes[3], so the same token hashes differently for
                // each product.
                ulong value = (ulong)(iodiil.agynai(114) + currentPrimes[3]);
                for (int i = 0; i < token.Length; i++)
                {
                    value = value + token[i];
                    value *= (ulong)iodiil.agynai(115);
                }

                // Keeps the first eight characters of the formatted value plus suffix.
                return (value.ToString(iodiio.agynar("", 61039)) + iodiio.agynar("", 62525)).Substring(0, 8);
            }

            private static string HashWithPrimeSteps(string token)
            {
                ulong value = (ulong)iodiil.agynai(116);
                for (int i = 0; i < token.Length; i++)
                {
                    // The prime is added on every step, not once, so token length also changes the
                    // result.
                    value += (ulong)currentPrimes[0];
                    value += token[i];
                    value *= (ulong)iodiil.agynai(117);
                }

                return string.Concat(KeyCodec.Encode(BitConverter.GetBytes(value), false), iodiio.agynar("", 59091)).Substring(0, 7);
            }

            private static string HashChecksum(string token)
            {
                // The seed combines two product primes, making the checksum product-specific.
                ulong value = (ulong)(iodiil.agynai(114) + currentPrimes[3] - currentPrimes[0]);
                for (int i = 0; i < token.Length; i++)
                {
                    value = value + token[i];
                    value *= (ulong)iodiil.agynai(118);
                }

                return string.Concat(KeyCodec.Encode(BitConverter.GetBytes(value), false), iodiio.agynar("", 58064)).Substring(0, 7);
            }

            /// <summary>
            /// Walks the token from its end and skips every position where i is a multiple of
            /// currentPrimes[1], including position 0. For length 6 and prime 3, it reads indexes
            /// 4, 3, 1 and 0 in that order.
            /// </summary>
            private static int HashToInt(string token)
            {
                ulong value = (ulong)iodiil.agynai(119);
                int i = 0;
                while (i < token.Length)
                {
                    if (i % currentPrimes[1] == 0)
                        i++;
                    value += token[token.Length - 1 - i];
                    value *= (ulong)iodiil.agynai(120);
                    i++;
                }

                // The cast keeps only the low 32 bits before Math.Abs is applied.
                return Math.Abs((int)value);
            }

            /// <summary>
            /// Replaces only the first match. The default String.IndexOf(string) comparison is
            /// culture-sensitive, and an empty search string matches at position 0, so the
            /// replacement is inserted at the front.
            /// </summary>
            private static string ReplaceFirst(string text, string search, string replacement)
            {
                int position = text.IndexOf(search);
                if (position < 0)
                {
                    return text;
                }

                return text.Substring(0, position) + replacement + text.Substring(position + search.Length);
            }

            /// <summary>
            /// The separator defaults to '-' when no other character is given.
            /// </summary>
            internal static string[] SplitKey(string licenseKey, char separator = '-')
            {
                return licenseKey.Split(separator);
            }

            internal static partial class KeyCodec
            {
                /// <summary>
                /// Digits maps each Shift-bit value to an output character, CharMap maps characters
                /// back to values, and Mask keeps the low Shift bits.
                /// </summary>
                private static readonly char[] Digits;
                private static readonly int Mask;
                private static readonly int Shift;
                private static Dictionary<char, int> CharMap;
                private const string Separator = "-";

                /// <summary>
                /// Returns the number of trailing zero bits, or 32 for zero, by testing left shifts
                /// of 16, 8, 4, 2 and 1. For 8 (binary 1000), the first three shifts stay nonzero,
                /// leaving count 3, and the final step subtracts 0, giving 3.
                /// </summary>
                private static int CountTrailingZeros(int value)
                {
                    if (value == 0)
                        return 32;

                    int count = 31;
                    int shifted = value << 16;
                    if (shifted != 0)
                    {
                        count -= 16;
                        value = shifted;
                    }

                    shifted = value << 8;
                    if (shifted != 0)
                    {
                        count -= 8;
                        value = shifted;
                    }

                    shifted = value << 4;
                    if (shifted != 0)
                    {
                        count -= 4;
                        value = shifted;
                    }

                    shifted = value << 2;
                    if (shifted != 0)
                    {
                        count -= 2;
                        value = shifted;
                    }

                    return count - (int)((uint)(value << 1) >> 31);
                }

                /// <summary>
                /// Cleans the text, then packs Shift bits per character into bytes; characters
                /// missing from CharMap throw InvalidCharacterException.
                /// </summary>
                internal static byte[] Decode(string text)
                {
                    text = text.Trim().Replace(iodiio.agynar("", 60646), "");
                    text = Regex.Replace(text, iodiio.agynar("", 58084), "");
                    text = text.ToUpper();
                    if (text.Length == 0)
                        return new byte[0];

                    // n characters give floor(n * Shift / 8) bytes, and the leftover bits are
                    // dropped. For example, if Shift were 5, 13 characters would carry 65 bits and
                    // yield 8 bytes.
                    byte[] result = new byte[text.Length * Shift / 8];
                    int buffer = 0;
                    int next = 0;
                    int bitsLeft = 0;
                    char[] chars = text.ToCharArray();
                    for (int i = 0; i < chars.Length; i++)
                    {
                        char c = chars[i];
                        if (!CharMap.ContainsKey(c))
                            throw new InvalidCharacterException(iodiio.agynar("", 63614) + c.ToString());

                        // The buffer keeps shifting left, so older bits fall off its top; only the
                        // bottom bitsLeft bits are still pending.
                        buffer <<= Shift;
                        buffer |= CharMap[c] & Mask;
                        bitsLeft += Shift;
                        if (bitsLeft >= 8)
                        {
                            // The byte cast keeps exactly the eight most recent unread bits.
                            result[next++] = (byte)(buffer >> (bitsLeft - 8));
                            bitsLeft -= 8;
                        }
                    }

                    return result;
                }

                /// <summary>
                /// Writes Shift bits per character, most significant bits first; every caller in
                /// this file passes padOutput false.
                /// </summary>
                internal static string Encode(byte[] data, bool padOutput = false)
                {
                    if (data.Length == 0)
                        return "";

                    // Inputs at or above the length limit given by agynah(1564) are rejected
                    // before any work.
                    if (data.Length >= iodiil.agynah(1564))
                        throw new ArgumentOutOfRangeException(iodiio.agynar("", 63516));

                    // The capacity is ceil(bits / Shift), which is the exact number of digits the
                    // loop emits.
                    StringBuilder result = new StringBuilder((data.Length * 8 + Shift - 1) / Shift);
                    int buffer = data[0];
                    int next = 1;
                    int bitsLeft = 8;
                    while (bitsLeft > 0 || next < data.Length)
                    {
                        if (bitsLeft < Shift)
                        {
                            if (next < data.Length)
                            {
                                buffer <<= 8;
                                buffer |= data[next++] & 0xFF;
                                bitsLeft += 8;
                            }
                            else
                            {
                                // Once input runs out, the remaining bits are zero-filled on the
                                // right to make one final full digit.
                                int pad = Shift - bitsLeft;
                                buffer <<= pad;
                                bitsLeft += pad;
                            }
                        }

                        int digit = Mask & (buffer >> (bitsLeft - Shift));
                        bitsLeft -= Shift;
                        result.Append(Digits[digit]);
                    }

                    if (padOutput)
                    {
                        // Pads to a multiple of eight characters. For example, 13 characters get 3
                        // pad characters, making 16, and a length already a multiple of 8 computes
                        // 8 but appends none.
                        int padding = 8 - result.Length % 8;
                        if (padding > 0)
                            result.Append(new string((char)iodiil.agynah(78), padding == 8 ? 0 : padding));
                    }

                    return result.ToString();
                }

                /// <summary>
                /// Because this type is private, code outside KeyCodec can catch it only as a
                /// general Exception.
                /// </summary>
                private class InvalidCharacterException : Exception
                {
                    internal InvalidCharacterException(string message) : base(message)
                    {
                    }
                }
            }
        }
    }
