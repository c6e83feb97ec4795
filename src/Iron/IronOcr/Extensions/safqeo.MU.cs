/*
 * Validates product license keys. A key is normalized, split on a separator into at least nine
 * components and regrouped into eight parts; ValidateKey and ValidateSignedKey reverse and decrypt
 * the middle payload with the product's entry in productKeys, while VerifyKey and VerifyKeyLenient
 * check the parts with the private hashes and no decryption. All four compare a decoded expiry
 * against safqep.rdqgtf. Each entry point first stores the product's seeds in the shared
 * currentSeeds field, which the seeded hashes read, so those hashes reflect the last product
 * looked up. Base32 turns hash bytes into text.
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
    internal static partial class LicenseValidator
    {
        /// <summary>
        /// Per-product decryption key handed to safpcg.reyskq. It is read by indexer outside the
        /// try blocks, so a product found in productSeeds must also be present here.
        /// </summary>
        private static Dictionary<string, string> productKeys;
        /// <summary>
        /// Per-product seed arrays. Indexes 0, 1 and 3 are read by the hashes, and projectId % 4
        /// selects a seed, so each array needs at least four entries.
        /// </summary>
        private static Dictionary<string, int[]> productSeeds;
        /// <summary>
        /// Per-product contact text, used only in the decryption-failure messages.
        /// </summary>
        private static Dictionary<string, string> productContacts;
        /// <summary>
        /// Overwritten by every entry point after its product lookup and read by HashWithSeed,
        /// SeededDecimalHash, SeededHash, ChecksumHash and IndexHash, so a hash must run after the
        /// lookup for the intended product.
        /// </summary>
        private static int[] currentSeeds;

        /// <summary>
        /// Maps seven product codes to display text by plain equality checks. Any other code,
        /// including null, comes back unchanged.
        /// </summary>
        private static string GetDisplayName(string product)
        {
            if (product == safrrf.hkaley("", 61890))
                return safrrf.hkaley("", 60265);
            if (product == safrrf.hkaley("", 60949))
                return safrrf.hkaley("", 60447);
            if (product == safrrf.hkaley("", 61571))
                return safrrf.hkaley("", 62605);
            if (product == safrrf.hkaley("", 63474))
                return safrrf.hkaley("", 60864);
            if (product == safrrf.hkaley("", 62625))
                return safrrf.hkaley("", 60169);
            if (product == safrrf.hkaley("", 61265))
                return safrrf.hkaley("", 62977);
            if (product == safrrf.hkaley("", 62947))
                return safrrf.hkaley("", 60761);
            return product;
        }

        /// <summary>
        /// The product argument is ignored, so every product gets the same support text.
        /// </summary>
        private static string GetSupportText(string product)
        {
            return safrrf.hkaley("", 59206);
        }

        /// <summary>
        /// Four product codes have their own purchase text. Every other code falls through to the
        /// shared default.
        /// </summary>
        private static string GetPurchaseText(string product)
        {
            if (product == safrrf.hkaley("", 58314))
                return safrrf.hkaley("", 59132);
            if (product == safrrf.hkaley("", 57816))
                return safrrf.hkaley("", 63360);
            if (product == safrrf.hkaley("", 59908))
                return safrrf.hkaley("", 60303);
            if (product == safrrf.hkaley("", 62208))
                return safrrf.hkaley("", 60643);
            return safrrf.hkaley("", 58048);
        }

        /// <summary>
        /// Ignores the assembly and returns safqep.rdqgtf, the same value the validators compare
        /// against the expiry as the current moment.
        /// </summary>
        public static DateTime vwqeaw(Assembly assembly) => safqep.rdqgtf;

        /// <summary>
        /// Returns the build date encoded at the end of a key, or null for blank input or any parse
        /// failure.
        /// </summary>
        public static DateTime? qfw(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
                return null;

            try
            {
                string[] components = licenseKey.Split((char)safrrc.hkaley(10));
                string lastComponent = components[components.Length - 1];
                // The last component is split again, and Reverse().Take(3).Reverse() keeps its
                // final three pieces in their original order. For example, pieces a, b, c, d give
                // b, c, d, and a component with fewer than three pieces is used whole.
                string buildDate = string.Join(safrrf.hkaley("", 61490), lastComponent.Split((char)safrrc.hkaley(20)).Reverse().Take(3).Reverse().ToArray());
                return DateTime.ParseExact(buildDate, safrrf.hkaley("", 63481), CultureInfo.InvariantCulture);
            }
            catch
            {
                return null;
            }
        }

        #region Internal

        /// <summary>
        /// Decrypts the key's payload and checks the expiry, the project id and the build and issue
        /// dates. It returns true only if every check passes and leaves message null on silent
        /// rejections.
        /// </summary>
        internal static bool ValidateKey(string licenseKey, string product, Assembly assembly, out string message)
        {
            message = null;

            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return false;
            }

            // Removes every match of the pattern before any comparison, so the key is compared in
            // its stripped form.
            licenseKey = Regex.Replace(licenseKey, safrrf.hkaley("", 59750), "");
            // The product name is uppercased and trimmed, and every occurrence of one substring is
            // swapped, so it can match the key's prefix.
            product = product.ToUpperInvariant().Trim().Replace(safrrf.hkaley("", 61007), safrrf.hkaley("", 59315));

            // A key for another product is rejected here without a message, before any seed
            // lookup.
            if (!licenseKey.StartsWith(product))
            {
                return false;
            }

            if (!productSeeds.ContainsKey(product))
            {
                message = safrrf.hkaley("", 61121) + product;
                return false;
            }

            // Must run before any seeded hash, because those hashes read currentSeeds rather than
            // taking the seeds as an argument.
            currentSeeds = productSeeds[product];

            var parts = new string[8];

            // Applies the reverse substitution to the key, but only at its first occurrence, so
            // later occurrences remain and still act as split points.
            licenseKey = ReplaceFirst(licenseKey, safrrf.hkaley("", 59315), safrrf.hkaley("", 61007));

            string[] components = licenseKey.Split((char)safrrc.hkaley(10));

            // Nine components are the minimum: three leading parts, at least two payload pieces
            // and four trailing parts.
            if (components.Count() < 9)
            {
                message = safrrf.hkaley("", 63386) + GetDisplayName(product) + safrrf.hkaley("", 58425) + licenseKey + safrrf.hkaley("", 62153);
                return false;
            }

            // The first component must equal the normalized product exactly; StartsWith alone
            // would also accept a longer first component.
            if (components[0] != product)
            {
                message = safrrf.hkaley("", 59444) + GetDisplayName(product) + safrrf.hkaley("", 60815) + licenseKey + safrrf.hkaley("", 60125);
                return false;
            }

            parts[0] = components[0];
            parts[1] = components[1];
            parts[2] = components[2];
            // The payload spans components 3 through Length-5 and is rejoined with the separator.
            // With 10 components, Skip(3).Take(3) takes indexes 3 to 5 and the tail parts are
            // indexes 6 to 9; with 9 components the payload is indexes 3 and 4.
            parts[3] = string.Join(safrrf.hkaley("", 61007), components.Skip(3).Take(components.Length - 7));
            // The payload's characters are reversed before decryption.
            string payload = string.Join("", parts[3].Reverse());
            parts[3] = payload;
            parts[4] = components[components.Length - 4];
            parts[5] = components[components.Length - 3];
            parts[6] = components[components.Length - 2];
            parts[7] = components[components.Length - 1];

            var decryptor = new safpcg();
            decryptor.reyskq = productKeys[product];

            try
            {
                // Any failure from here on, including int.Parse on a non-numeric project id or
                // AddDays out of range, lands in the catch and returns false.
                safpch licence = decryptor.dsufnw(payload, (Type)null, (object)null);

                int projectId = int.Parse(licence.ytsjyg);
                string expiryCode = parts[5];
                // The first character of the expiry code is a flag that turns on the issue-date
                // checks below. The remaining characters carry the day count.
                bool checkIssueDate = expiryCode[0] == safrrc.hkaley(25);

                // The rest of the expiry code is Base32-decoded, and its first eight bytes are
                // read as a double giving days after the base date.
                double days = BitConverter.ToDouble(Base32.mvdlmn(expiryCode.Substring(1)), 0);
                DateTime baseDate = DateTime.Parse(safrrf.hkaley("", 59135));
                DateTime expiry = baseDate.AddDays(days);

                // Once the current moment passes the expiry, the message combines the expiry, the
                // assembly version, the current moment and the support and purchase text.
                if (safqep.rdqgtf > expiry)
                {
                    string version = assembly.GetName().Version.ToString();
                    DateTime now = safqep.rdqgtf;
                    message = string.Concat(
                        safrrf.hkaley("", 63386),
                        GetDisplayName(product),
                        safrrf.hkaley("", 57735),
                        expiry.ToString(safrrf.hkaley("", 59702)),
                        safrrf.hkaley("", 62488),
                        version,
                        safrrf.hkaley("", 58425),
                        GetDisplayName(product),
                        safrrf.hkaley("", 59350),
                        now.ToString(safrrf.hkaley("", 59702)),
                        safrrf.hkaley("", 60486),
                        GetSupportText(product),
                        safrrf.hkaley("", 61507),
                        GetPurchaseText(product),
                        safrrf.hkaley("", 63136));
                    return false;
                }

                // Matching is by suffix only. A project id of 42 passes with parts[1] of "AB42"
                // and also of "AB142".
                if (!parts[1].EndsWith(projectId.ToString()))
                {
                    return false;
                }

                // The build date comes from the last three sub-pieces of parts[7], as in qfw.
                string buildDate = string.Join(safrrf.hkaley("", 59315), parts[7].Split((char)safrrc.hkaley(20)).Reverse().Take(3).Reverse().ToArray());
                TimeSpan difference = DateTime.ParseExact(buildDate, safrrf.hkaley("", 59702), CultureInfo.InvariantCulture) - expiry;

                // The build date must lie within safrrc.qtt(12) days of the expiry, either before
                // or after it.
                if (Math.Abs(difference.TotalDays) > safrrc.qtt(12))
                {
                    return false;
                }

                // For flagged keys the decrypted issue date must exist and fall within the same
                // window of the expiry, and parts[7] must contain a marker string.
                if (checkIssueDate)
                {
                    DateTime? issued = licence.ytsjyj;
                    if (!issued.HasValue)
                    {
                        return false;
                    }

                    difference = issued.Value - expiry;
                    if (Math.Abs(difference.TotalDays) > safrrc.qtt(12))
                    {
                        return false;
                    }

                    if (!parts[7].Contains(safrrf.hkaley("", 61030)))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // A message is written only when the exception text contains a marker. Any other
                // failure returns false with message left null.
                if (ex.Message.Contains(safrrf.hkaley("", 62684)))
                {
                    string buildDate = string.Join(safrrf.hkaley("", 59315), parts[7].Split((char)safrrc.hkaley(20)).Reverse().Take(3).Reverse().ToArray());
                    message = string.Concat(
                        safrrf.hkaley("", 63386),
                        GetDisplayName(product),
                        safrrf.hkaley("", 61568),
                        buildDate,
                        safrrf.hkaley("", 57583),
                        productContacts[product],
                        safrrf.hkaley("", 60355));
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the same steps as ValidateKey with its own string table and also checks the
        /// decrypted signature. Only safoxi is caught here, so other exceptions thrown inside the
        /// try propagate to the caller.
        /// </summary>
        internal static bool ValidateSignedKey(string licenseKey, string product, Assembly assembly, out string message)
        {
            message = null;

            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return false;
            }

            licenseKey = Regex.Replace(licenseKey, safrrf.hkaley("", 62265), "");
            product = product.ToUpperInvariant().Trim().Replace(safrrf.hkaley("", 60019), safrrf.hkaley("", 58082));

            if (!licenseKey.StartsWith(product))
            {
                return false;
            }

            if (!productSeeds.ContainsKey(product))
            {
                message = safrrf.hkaley("", 62931) + product;
                return false;
            }

            currentSeeds = productSeeds[product];

            var parts = new string[8];

            licenseKey = ReplaceFirst(licenseKey, safrrf.hkaley("", 58082), safrrf.hkaley("", 60019));

            string[] components = licenseKey.Split((char)safrrc.hkaley(10));

            if (components.Count() < 9)
            {
                message = safrrf.hkaley("", 60861) + GetDisplayName(product) + safrrf.hkaley("", 59474) + licenseKey + safrrf.hkaley("", 63141);
                return false;
            }

            if (components[0] != product)
            {
                message = safrrf.hkaley("", 60768) + GetDisplayName(product) + safrrf.hkaley("", 61924) + GetDisplayName(product) + safrrf.hkaley("", 61538) + licenseKey + safrrf.hkaley("", 57775);
                return false;
            }

            parts[0] = components[0];
            parts[1] = components[1];
            parts[2] = components[2];
            parts[3] = string.Join(safrrf.hkaley("", 60019), components.Skip(3).Take(components.Length - 7));
            string payload = string.Join("", parts[3].Reverse());
            parts[3] = payload;
            parts[4] = components[components.Length - 4];
            parts[5] = components[components.Length - 3];
            parts[6] = components[components.Length - 2];
            parts[7] = components[components.Length - 1];

            var decryptor = new safpcg();
            decryptor.reyskq = productKeys[product];

            try
            {
                safpch licence = decryptor.dsufnw(payload, (Type)null, (object)null);

                int projectId = int.Parse(licence.ytsjyg);
                string signature = licence.ytsjyh;
                string keyId = parts[1];
                string checksum = parts[6];
                string expiryCode = parts[5];
                bool checkIssueDate = expiryCode[0] == safrrc.hkaley(25);

                double days = BitConverter.ToDouble(Base32.mvdlmn(expiryCode.Substring(1)), 0);
                DateTime baseDate = DateTime.Parse(safrrf.hkaley("", 60909));
                DateTime expiry = baseDate.AddDays(days);

                if (safqep.rdqgtf > expiry)
                {
                    string version = assembly.GetName().Version.ToString();
                    DateTime now = safqep.rdqgtf;
                    // Uses a format template, so the current moment is formatted by the template's
                    // placeholder rather than by an explicit format string.
                    message = string.Format(
                        safrrf.hkaley("", 61529),
                        GetDisplayName(product),
                        expiry.ToString(safrrf.hkaley("", 58027)),
                        version,
                        GetDisplayName(product),
                        now,
                        GetSupportText(product),
                        GetPurchaseText(product));
                    return false;
                }

                // The signed text joins a seed chosen by projectId % 4, the project id, parts[1],
                // parts[6], the raw expiry code and the expiry formatted with invariant culture.
                // For example, project id 7 selects seed index 3.
                string signed = string.Concat(new[]
                {
                    productSeeds[product][projectId % 4].ToString(),
                    safrrf.hkaley("", 58082),
                    projectId.ToString(),
                    safrrf.hkaley("", 58082),
                    keyId,
                    safrrf.hkaley("", 58082),
                    checksum,
                    safrrf.hkaley("", 58082),
                    expiryCode,
                    safrrf.hkaley("", 58082),
                    expiry.ToString(safrrf.hkaley("", 58027), CultureInfo.InvariantCulture)
                });

                // The signed text goes through HashReversed and then SeededHash, which mixes in
                // currentSeeds[0], and the result must equal the signature decrypted from the
                // payload.
                if (SeededHash(HashReversed(signed)) != signature)
                {
                    return false;
                }

                string buildDate = string.Join(safrrf.hkaley("", 58082), parts[7].Split((char)safrrc.hkaley(20)).Reverse().Take(3).Reverse().ToArray());
                TimeSpan difference = DateTime.ParseExact(buildDate, safrrf.hkaley("", 58027), CultureInfo.InvariantCulture) - expiry;

                if (Math.Abs(difference.TotalDays) > safrrc.qtt(12))
                {
                    return false;
                }

                if (checkIssueDate)
                {
                    DateTime? issued = licence.ytsjyj;
                    if (!issued.HasValue)
                    {
                        return false;
                    }

                    difference = issued.Value - expiry;
                    if (Math.Abs(difference.TotalDays) > safrrc.qtt(12))
                    {
                        return false;
                    }

                    if (!parts[7].Contains(safrrf.hkaley("", 62056)))
                    {
                        return false;
                    }
                }
            }
            catch (safoxi ex)
            {
                if (ex.Message.Contains(safrrf.hkaley("", 60397)))
                {
                    string buildDate = string.Join(safrrf.hkaley("", 58082), parts[7].Split((char)safrrc.hkaley(20)).Reverse().Take(3).Reverse().ToArray());
                    message = string.Concat(
                        safrrf.hkaley("", 60861),
                        GetDisplayName(product),
                        safrrf.hkaley("", 59511),
                        buildDate,
                        safrrf.hkaley("", 58489),
                        productContacts[product],
                        safrrf.hkaley("", 58477));
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks a key without decrypting it, using two hash comparisons. A null key or unknown
        /// product is turned into false by the catch.
        /// </summary>
        internal static bool VerifyKey(string licenseKey)
        {
            string product = "";
            try
            {
                // The product is the text before the first occurrence of the hkaley(20) separator.
                // It is used as the seed lookup key without normalization.
                product = licenseKey.Split((char)safrrc.hkaley(20))[0];
                currentSeeds = productSeeds[product];
            }
            catch
            {
                return false;
            }

            var parts = new string[8];

            // Here the payload is neither reversed nor decrypted; it is only rejoined into
            // parts[3] for hashing.
            string[] components = ReplaceFirst(licenseKey, safrrf.hkaley("", 61076), safrrf.hkaley("", 59445)).Split((char)safrrc.hkaley(10));

            if (components.Count() < 9)
            {
                return false;
            }

            parts[0] = components[0];
            parts[1] = components[1];
            parts[2] = components[2];
            parts[3] = string.Join(safrrf.hkaley("", 59445), components.Skip(3).Take(components.Length - 7));
            parts[4] = components[components.Length - 4];
            parts[5] = components[components.Length - 3];
            parts[6] = components[components.Length - 2];
            parts[7] = components[components.Length - 1];

            string expiryCode = parts[5];
            double days = BitConverter.ToDouble(Base32.mvdlmn(expiryCode.Substring(1)), 0);
            DateTime baseDate = DateTime.Parse(safrrf.hkaley("", 61042));
            DateTime expiry = baseDate.AddDays(days);

            if (safqep.rdqgtf > expiry)
            {
                return false;
            }

            // The project id is the regex match in the last sub-piece of parts[1]. An empty match
            // makes int.Parse throw, and that throw is not caught in this method.
            int projectId = int.Parse(Regex.Match(parts[1].Split((char)safrrc.hkaley(20)).Last(), safrrf.hkaley("", 60585)).Value);

            // ChecksumHash over the first seven parts must equal the first sub-piece of parts[7].
            // The comparison runs on parts[7] before it is trimmed.
            string checksum = ChecksumHash(string.Join(safrrf.hkaley("", 59445), parts.Take(7)));
            if (checksum != parts[7].Split((char)safrrc.hkaley(20))[0])
            {
                return false;
            }

            // The checksum piece is dropped from parts[7], so the signature check below hashes
            // only the remaining sub-pieces.
            parts[7] = string.Join(safrrf.hkaley("", 61076), parts[7].Split((char)safrrc.hkaley(20)).Skip(1).ToArray());

            string signature = parts[4];
            // The signature field is replaced with a fixed string before hashing, so the hash does
            // not cover its own value. The hashed text is all eight parts plus a seeded decimal
            // hash of the project id.
            parts[4] = safrrf.hkaley("", 61076);
            if (signature != HashReversed(string.Join(safrrf.hkaley("", 59445), parts) + SeededDecimalHash(projectId.ToString(safrrf.hkaley("", 57666)))))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Repeats the VerifyKey parsing, expiry check and checksum check, then compares a
        /// recomputed hash with parts[2].
        /// </summary>
        internal static bool VerifyKeyLenient(string licenseKey)
        {
            string product = "";
            try
            {
                product = licenseKey.Split((char)safrrc.hkaley(20))[0];
                currentSeeds = productSeeds[product];
            }
            catch
            {
                return false;
            }

            var parts = new string[8];

            string[] components = ReplaceFirst(licenseKey, safrrf.hkaley("", 62077), safrrf.hkaley("", 61290)).Split((char)safrrc.hkaley(10));

            if (components.Count() < 9)
            {
                return false;
            }

            parts[0] = components[0];
            parts[1] = components[1];
            parts[2] = components[2];
            parts[3] = string.Join(safrrf.hkaley("", 61290), components.Skip(3).Take(components.Length - 7));
            parts[4] = components[components.Length - 4];
            parts[5] = components[components.Length - 3];
            parts[6] = components[components.Length - 2];
            parts[7] = components[components.Length - 1];

            string expiryCode = parts[5];
            double days = BitConverter.ToDouble(Base32.mvdlmn(expiryCode.Substring(1)), 0);
            DateTime baseDate = DateTime.Parse(safrrf.hkaley("", 59186));
            DateTime expiry = baseDate.AddDays(days);

            if (safqep.rdqgtf > expiry)
            {
                return false;
            }

            int projectId = int.Parse(Regex.Match(parts[1].Split((char)safrrc.hkaley(20)).Last(), safrrf.hkaley("", 59085)).Value);

            string checksum = ChecksumHash(string.Join(safrrf.hkaley("", 61290), parts.Take(7)));
            if (checksum != parts[7].Split((char)safrrc.hkaley(20))[0])
            {
                return false;
            }

            parts[7] = string.Join(safrrf.hkaley("", 62077), parts[7].Split((char)safrrc.hkaley(20)).Skip(1).ToArray());

            string keyId = parts[1];
            string keyChecksum = parts[6];
            string original = parts[2];

            // The hashed text has the same layout as the signed text in ValidateSignedKey, but it
            // is hashed only with HashReversed, and the expiry is formatted without an explicit
            // culture.
            parts[2] = HashReversed(string.Concat(new[]
            {
                productSeeds[product][projectId % 4].ToString(),
                safrrf.hkaley("", 62077),
                projectId.ToString(),
                safrrf.hkaley("", 62077),
                keyId,
                safrrf.hkaley("", 62077),
                keyChecksum,
                safrrf.hkaley("", 62077),
                expiryCode,
                safrrf.hkaley("", 62077),
                expiry.ToString(safrrf.hkaley("", 62249))
            }));

            if (parts[2] == original)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Private

        /// <summary>
        /// Each helper below is a multiplicative string hash over ulong that wraps on overflow; its
        /// start value and multiplier come from safrrc.qtr. This one XORs the result with
        /// currentSeeds[1] before Base32 encoding and keeps six characters.
        /// </summary>
        private static string HashWithSeed(string text)
        {
            ulong hash = (ulong)safrrc.qtr(24);
            for (int i = 0; i < text.Length; i++)
            {
                hash += text[i];
                hash *= (ulong)safrrc.qtr(25);
            }

            return (Base32.Encode(BitConverter.GetBytes(hash ^ (ulong)currentSeeds[1]), false) + safrrf.hkaley("", 60607)).Substring(0, 6);
        }

        /// <summary>
        /// Feeds characters from last to first, so "ab" and "ba" hash differently from the forward
        /// helpers.
        /// </summary>
        private static string HashReversed(string text)
        {
            ulong hash = (ulong)safrrc.qtr(26);
            for (int i = 0; i < text.Length; i++)
            {
                hash += text[text.Length - 1 - i];
                hash *= (ulong)safrrc.qtr(27);
            }

            return (Base32.Encode(BitConverter.GetBytes(hash), false) + safrrf.hkaley("", 63142)).Substring(0, 6);
        }

        /// <summary>
        /// Formats the hash as text and keeps the first ten characters of that text followed by the
        /// appended string.
        /// </summary>
        private static string HashToDecimal(string text)
        {
            ulong hash = (ulong)safrrc.qtr(28);
            for (int i = 0; i < text.Length; i++)
            {
                hash += text[i];
                hash *= (ulong)safrrc.qtr(29);
            }

            return (hash.ToString(safrrf.hkaley("", 57359)) + safrrf.hkaley("", 62358)).Substring(0, 10);
        }

        /// <summary>
        /// The start value is offset by currentSeeds[3]. The sum is taken as a long, so a negative
        /// total wraps to a large ulong when cast.
        /// </summary>
        private static string SeededDecimalHash(string text)
        {
            long start = safrrc.qtr(30) + currentSeeds[3];
            ulong hash = (ulong)start;
            for (int i = 0; i < text.Length; i++)
            {
                hash += text[i];
                hash *= (ulong)safrrc.qtr(31);
            }

            return (hash.ToString(safrrf.hkaley("", 61012)) + safrrf.hkaley("", 60408)).Substring(0, 8);
        }

        /// <summary>
        /// Adds currentSeeds[0] before each character, so the seed's effect grows with the text
        /// length; a negative seed wraps to subtraction modulo 2^64.
        /// </summary>
        private static string SeededHash(string text)
        {
            ulong hash = (ulong)safrrc.qtr(32);
            for (int i = 0; i < text.Length; i++)
            {
                hash += (ulong)currentSeeds[0];
                hash += text[i];
                hash *= (ulong)safrrc.qtr(33);
            }

            return (Base32.Encode(BitConverter.GetBytes(hash), false) + safrrf.hkaley("", 62388)).Substring(0, 6);
        }

        /// <summary>
        /// Starts from the same base as SeededDecimalHash, shifted by currentSeeds[3] minus
        /// currentSeeds[0], so changing either seed changes every checksum.
        /// </summary>
        private static string ChecksumHash(string text)
        {
            long start = safrrc.qtr(30) + currentSeeds[3] - currentSeeds[0];
            ulong hash = (ulong)start;
            for (int i = 0; i < text.Length; i++)
            {
                hash += text[i];
                hash *= (ulong)safrrc.qtr(34);
            }

            return (Base32.Encode(BitConverter.GetBytes(hash), false) + safrrf.hkaley("", 58159)).Substring(0, 6);
        }

        /// <summary>
        /// Skips a character whenever the loop index is a multiple of currentSeeds[1] by bumping i.
        /// With seed 3 and five characters it reads indexes 3, 2 and 0. A zero seed makes the
        /// modulo throw.
        /// </summary>
        private static int IndexHash(string text)
        {
            ulong hash = (ulong)safrrc.qtr(35);
            for (int i = 0; i < text.Length; i++)
            {
                if (i % currentSeeds[1] == 0)
                    i++;
                hash += text[text.Length - 1 - i];
                hash *= (ulong)safrrc.qtr(36);
            }

            return Math.Abs((int)hash);
        }

        /// <summary>
        /// Replaces only the first occurrence of search, using the culture-sensitive
        /// IndexOf(string). If search is absent the text comes back as is, and an empty search
        /// prepends the replacement.
        /// </summary>
        private static string ReplaceFirst(string text, string search, string replacement)
        {
            var index = text.IndexOf(search);
            if (index < 0) return text;
            return text.Substring(0, index) + replacement + text.Substring(index + search.Length);
        }

        #endregion

        /// <summary>
        /// Splits on a dash unless another separator is given, and keeps empty entries.
        /// </summary>
        internal static string[] SplitKey(string text, char separator = '-') => text.Split(separator);

        internal static partial class Base32
        {
            /// <summary>
            /// Alphabet length minus one is the mask and its trailing-zero count is the bit width,
            /// which matches the alphabet only when its length is a power of two. A 32-character
            /// alphabet gives mask 31 and 5 bits per character.
            /// </summary>
            private static readonly char[] Alphabet;
            private static readonly int Mask;
            private static readonly int BitsPerChar;

            private class Base32Exception : Exception
            {
                internal Base32Exception(string message) : base(message)
                {
                }
            }

            /// <summary>
            /// Maps each alphabet character back to its index. A character that appears twice keeps
            /// its last index.
            /// </summary>
            private static Dictionary<char, int> CharIndex;
            private const string Separator = "-";

            static Base32()
            {
                CharIndex = new Dictionary<char, int>();
                Alphabet = safrrf.hkaley("", 59802).ToCharArray();
                Mask = Alphabet.Length - 1;
                BitsPerChar = TrailingZeroCount(Alphabet.Length);
                for (var i = 0; i < Alphabet.Length; ++i)
                    CharIndex[Alphabet[i]] = i;
            }

            /// <summary>
            /// Finds the lowest set bit by binary search: each left shift that leaves a nonzero
            /// value shows set bits below that width. For 32: r goes 31, 15, 7, stays at 7 on the
            /// 4-bit shift, reaches 5, and the final term adds 0, giving 5.
            /// </summary>
            private static int TrailingZeroCount(int value)
            {
                if (value == 0)
                    return safrrc.hkaley(46);

                var r = 31;
                int shifted = value << 16;
                if (shifted != 0) { r -= 16; value = shifted; }
                shifted = value << 8;
                if (shifted != 0) { r -= 8; value = shifted; }
                shifted = value << 4;
                if (shifted != 0) { r -= 4; value = shifted; }
                shifted = value << 2;
                if (shifted != 0) { r -= 2; value = shifted; }
                return r - (int)((uint)(value << 1) >> 31);
            }

            /// <summary>
            /// Emits BitsPerChar bits per character, taking the highest bits of the buffer first
            /// and pulling in a byte whenever fewer bits remain. With 5-bit characters, 8 bytes (64
            /// bits) give 13 characters, and the last one holds 1 data bit plus 4 zero bits.
            /// </summary>
            internal static string Encode(byte[] data, bool pad = false)
            {
                if (data.Length == 0)
                    return "";

                // Inputs at or above the size limit throw instead of being encoded.
                if (data.Length >= safrrc.hkaley(1328))
                    throw new ArgumentOutOfRangeException(safrrf.hkaley("", 58293));

                // Capacity is the bit count divided by the character width, rounded up.
                var builder = new StringBuilder((data.Length * 8 + BitsPerChar - 1) / BitsPerChar);
                int buffer = data[0];
                int next = 1;
                int bitsLeft = 8;

                // The loop runs until every byte has been read and no bits remain. Bits above
                // bitsLeft are left in the buffer and removed by the mask.
                while (bitsLeft > 0 || next < data.Length)
                {
                    if (bitsLeft < BitsPerChar)
                    {
                        if (next < data.Length)
                        {
                            buffer <<= 8;
                            buffer |= data[next++] & safrrc.hkaley(51);
                            bitsLeft += 8;
                        }
                        else
                        {
                            // At the end of the data the leftover bits are shifted up and
                            // zero-filled to a full character width.
                            var padding = BitsPerChar - bitsLeft;
                            buffer <<= padding;
                            bitsLeft += padding;
                        }
                    }

                    var index = Mask & (buffer >> (bitsLeft - BitsPerChar));
                    bitsLeft -= BitsPerChar;

                    builder.Append(Alphabet[index]);
                }

                if (pad)
                {
                    // Pads the output to a multiple of eight characters; when the length is
                    // already a multiple, padding is 8 and no characters are appended.
                    var padding = 8 - builder.Length % 8;
                    if (padding > 0)
                        builder.Append(new string((char)safrrc.hkaley(128), padding == 8 ? 0 : padding));
                }

                return builder.ToString();
            }
        }
    }
}
