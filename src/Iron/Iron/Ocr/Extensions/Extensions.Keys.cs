/*
 * Parses a license key string into four text fields, an edition with an expiry date, an optional
 * numeric limit and a trailing signature, and then checks that signature against a public key
 * looked up by key id. TryParse is the only code here that builds a LicenseKey. It removes all
 * whitespace, splits the text into segments, upper-cases the fields, and hands the trailing
 * segments to LicenseSignature.TryParse. Validate rebuilds the signed bytes from the parsed fields
 * through KeyText and GetSignedBytes, so the formatting helpers must reproduce exactly the text
 * that was signed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Iron.Ocr.Extensions;

/// <summary>License key made of text segments followed by an encoded signature.</summary>
internal sealed class LicenseKey
{
    public const byte FormatVersion = 1;
    public const string SuiteName = "IRONSUITE";
    private const int SegmentCount = 5;
    private const string SubscriptionMarker = "SUB";
    /// <summary>
    /// FormatDate indexes these twelve entries by date.Month, so they must stay in calendar order;
    /// changing any entry changes the rebuilt key text and breaks verification of existing keys.
    /// </summary>
    private static readonly string[] MonthNames =
    {
        vjruao.xybvff(64038), vjruao.xybvff(64085), vjruao.xybvff(64096), vjruao.xybvff(64179),
        vjruao.xybvff(64216), vjruao.xybvff(64286), vjruao.xybvff(64272), vjruao.xybvff(64276),
        vjruao.xybvff(64264), vjruao.xybvff(64268), vjruao.xybvff(64256), vjruao.xybvff(64260),
    };
    /// <summary>
    /// Lookup table used in both directions: TryParseEditionBlock finds an entry by token, and
    /// GetEditionToken finds one by value. Each takes the first match, so tokens and values must
    /// stay unique for parsing and rebuilding to round-trip.
    /// </summary>
    private static readonly (string Token, vjrtto Value)[] EditionTokens =
    {
        (vjruao.xybvff(64312), vjrtto.SDKBasic),
        (vjruao.xybvff(64298), vjrtto.SDKProfessional),
        (vjruao.xybvff(64289), vjrtto.SDKEnterprise),
    };

    private readonly string productCode;
    private readonly string machineCode;
    private readonly string installCode;
    private readonly string optionsCode;
    private readonly vjrtto edition;
    private readonly System.DateTime expiryDate;
    /// <summary>
    /// Null unless the options segment carries a limit part; TryParse makes its presence depend on
    /// the edition.
    /// </summary>
    private readonly int? limit;
    private readonly LicenseSignature signature;

    private LicenseKey(string product, string machine, string install, string options,
                vjrtto editionValue, System.DateTime expiry, int? limitValue, LicenseSignature signatureValue)
    {
        productCode = product; machineCode = machine; installCode = install; optionsCode = options;
        edition = editionValue; expiryDate = expiry; limit = limitValue; signature = signatureValue;
    }

    public string ProductCode { get { return productCode; } }
    public string MachineCode { get { return machineCode; } }
    public string InstallCode { get { return installCode; } }
    public string OptionsCode { get { return optionsCode; } }
    public vjrtto Edition { get { return edition; } }
    public System.DateTime ExpiryDate { get { return expiryDate; } }
    public int? Limit { get { return limit; } }
    public LicenseSignature Signature { get { return signature; } }

    /// <summary>
    /// Rebuilt from Edition and ExpiryDate rather than kept from the input, so GetEditionToken and
    /// FormatDate must emit the same text that TryParseEditionBlock accepted, or signature checks
    /// fail.
    /// </summary>
    public string EditionBlock => GetEditionToken(Edition) + vjruao.xybvff(64699) + FormatDate(ExpiryDate);

    public string KeyText
    {
        get
        {
            var separator = vjruao.xybvff(64697);
            // The signature segments are left out, and the fields are the upper-cased,
            // whitespace-free forms, so a key typed in lower case or wrapped across lines produces
            // the same text as the canonical key.
            return string.Join(separator, new[] { ProductCode, MachineCode, InstallCode, OptionsCode, EditionBlock });
        }
    }

    /// <summary>
    /// Builds the byte sequence the signature covers. The UTF-8 key text fills the buffer from the
    /// copy offset to its end, because the length is that offset plus the text length. The
    /// signature's version byte is stored at the other index.
    /// </summary>
    public byte[] GetSignedBytes()
    {
        var text = System.Text.Encoding.UTF8.GetBytes(KeyText);
        var result = new byte[vjruap.xybvfi(1) + text.Length];
        result[vjruap.xybvfi(0)] = Signature.Version;
        text.CopyTo(result, vjruap.xybvfi(1));
        return result;
    }

    /// <summary>
    /// Returns false with key left null on any failure. This covers blank input, too few segments,
    /// a bad edition block, a malformed limit, a limit that disagrees with the edition, or an
    /// undecodable signature.
    /// </summary>
    public static bool TryParse(string text, out LicenseKey key)
    {
        key = null;
        if (string.IsNullOrWhiteSpace(text)) return vjruap.xybvfi(0) != 0;
        var compact = RemoveWhitespace(text);
        var segments = compact.Split(new[] { (char)vjruap.xybvfi(23) });
        // Guards every fixed segment index used below, so shorter input fails instead of throwing
        // IndexOutOfRangeException.
        if (segments.Length < vjruap.xybvfi(12)) return vjruap.xybvfi(0) != 0;
        var product = segments[vjruap.xybvfi(0)].ToUpperInvariant();
        var machine = segments[vjruap.xybvfi(1)].ToUpperInvariant();
        var install = segments[vjruap.xybvfi(4)].ToUpperInvariant();
        var options = segments[vjruap.xybvfi(6)].ToUpperInvariant();
        if (!TryParseEditionBlock(segments[vjruap.xybvfi(8)], out var editionValue, out var expiry)) return vjruap.xybvfi(0) != 0;
        if (!TryParseLimit(options, out var limitValue)) return vjruap.xybvfi(0) != 0;
        // A limit must be present exactly when the edition's numeric value equals the compared
        // constant; for any other edition, a limit part makes the key invalid.
        if (limitValue.HasValue != ((int)editionValue == vjruap.xybvfi(1))) return vjruap.xybvfi(0) != 0;
        // All segments from this index onward are concatenated without separators, so the
        // signature may span several segments.
        var encoded = string.Join("", segments.Skip(vjruap.xybvfi(14))).ToUpperInvariant();
        if (!LicenseSignature.TryParse(encoded, out var signatureValue)) return vjruap.xybvfi(0) != 0;
        key = new LicenseKey(product, machine, install, options, editionValue, expiry, limitValue, signatureValue);
        return vjruap.xybvfi(1) != 0;
    }

    /// <summary>
    /// Scans the options parts for one that starts with the prefix and has text after it. A part
    /// whose remainder falls outside the allowed character range is skipped. A second qualifying
    /// part, or digits too large for int (NumberStyles.None also rejects signs), fails the whole
    /// parse. No qualifying part yields true with a null limit.
    /// </summary>
    private static bool TryParseLimit(string options, out int? result)
    {
        result = null;
        foreach (var part in options.Split((char)vjruap.xybvfi(18)))
        {
            if (part.Length <= vjruao.xybvff(64703).Length || !part.StartsWith(vjruao.xybvff(64703), System.StringComparison.Ordinal)) continue;
            var digits = part.Substring(vjruao.xybvff(64703).Length);
            if (!digits.All(ch => ch >= (char)vjruap.xybvfi(130) && ch <= (char)vjruap.xybvfi(83))) continue;
            // Example: with two qualifying parts, the second one fails the method even when both
            // would parse.
            if (result.HasValue || !int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out var number))
            { result = null; return vjruap.xybvfi(0) != 0; }
            result = number;
        }
        return vjruap.xybvfi(1) != 0;
    }

    public bool IsValid(vjrtuj keyStore) { return Validate(keyStore, out _); }
    /// <summary>
    /// The checks run in order: key store present, supported signature version, public key known
    /// for KeyId, then the cryptographic check over GetSignedBytes. Only a pass through all of them
    /// sets status to Proper. IsValid is this method with the status thrown away.
    /// </summary>
    internal bool Validate(vjrtuj keyStore, out vjrttn status)
    {
        status = vjrttn.StayProper;
        if (keyStore == null) return vjruap.xybvfi(0) != 0;
        if (Signature.Version != vjruap.xybvfi(1))
        { EvtaLiaware.Logger.Log(vjruao.xybvff(64691) + string.Format(vjruao.xybvff(64711), Signature.Version) + string.Format(vjruao.xybvff(64749), (byte)vjruap.xybvfi(1)), System.ConsoleColor.DarkYellow); return vjruap.xybvfi(0) != 0; }
        // The lookup runs before the signature check, so an unknown key id is logged as such and
        // no verification is attempted.
        if (!keyStore.ekqyyz(Signature.KeyId, out var publicKey))
        { EvtaLiaware.Logger.Log(vjruao.xybvff(64737) + SignatureId + vjruao.xybvff(64816), System.ConsoleColor.DarkYellow); return vjruap.xybvfi(0) != 0; }
        if (!vjrtuk.mimccs(Signature.SignatureBytes, GetSignedBytes(), publicKey))
        { EvtaLiaware.Logger.Log(vjruao.xybvff(64822) + SignatureId + vjruao.xybvff(64816), System.ConsoleColor.DarkYellow); status = vjrttn.TimeExpired; return vjruap.xybvfi(0) != 0; }
        status = vjrttn.Proper; return vjruap.xybvfi(1) != 0;
    }

    /// <summary>
    /// Formats two KeyId bytes for log messages only.
    /// </summary>
    private string SignatureId => string.Format(vjruao.xybvff(64867), Signature.KeyId[vjruap.xybvfi(0)], Signature.KeyId[vjruap.xybvfi(1)]);

    /// <summary>
    /// Blank input never matches. One specific ProductCode value matches any non-blank product.
    /// Otherwise the name is upper-cased, trimmed and given one substring replacement before an
    /// ordinal comparison with the already upper-cased ProductCode.
    /// </summary>
    public bool MatchesProduct(string product)
    {
        if (string.IsNullOrWhiteSpace(product)) return vjruap.xybvfi(0) != 0;
        if (ProductCode == vjruao.xybvff(64924)) return vjruap.xybvfi(1) != 0;
        var normalized = product.ToUpperInvariant().Trim().Replace(vjruao.xybvff(64906), vjruao.xybvff(64904));
        return string.Equals(ProductCode, normalized, System.StringComparison.Ordinal);
    }

    /// <summary>
    /// The trailing parts form the date and the parts before them form the edition token, so an
    /// edition token may itself contain the split character. The token must match a table entry
    /// exactly, and the date must match the single exact format using the invariant culture, so the
    /// result does not depend on the machine's culture.
    /// </summary>
    private static bool TryParseEditionBlock(string block, out vjrtto editionValue, out System.DateTime expiry)
    {
        editionValue = vjrtto.SDKBasic; expiry = default;
        var upper = block.ToUpperInvariant();
        var parts = upper.Split((char)vjruap.xybvfi(18));
        if (parts.Length < vjruap.xybvfi(14)) return vjruap.xybvfi(0) != 0;
        var token = string.Join(vjruao.xybvff(64937), parts.Take(parts.Length - vjruap.xybvfi(6)).ToArray());
        var matches = EditionTokens.Where(entry => entry.Token == token).ToArray();
        if (matches.Length == vjruap.xybvfi(0)) return vjruap.xybvfi(0) != 0;
        editionValue = matches[vjruap.xybvfi(0)].Value;
        var dateText = string.Join(vjruao.xybvff(64937), parts.Skip(parts.Length - vjruap.xybvfi(6)).ToArray());
        return System.DateTime.TryParseExact(dateText, new[] { vjruao.xybvff(64987) }, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out expiry);
    }

    /// <summary>
    /// First throws InvalidOperationException for a value missing from EditionTokens; values
    /// produced by TryParse always come from the table.
    /// </summary>
    private static string GetEditionToken(vjrtto editionValue) { return EditionTokens.First(entry => entry.Value == editionValue).Token; }
    /// <summary>
    /// Month names come from MonthNames rather than culture formatting, so the rebuilt key text
    /// stays the same on every machine.
    /// </summary>
    private static string FormatDate(System.DateTime date) => string.Format(System.Globalization.CultureInfo.InvariantCulture, vjruao.xybvff(65022), date.Day, MonthNames[date.Month - vjruap.xybvfi(1)], date.Year);
    /// <summary>
    /// Null becomes empty; all whitespace is removed, including inside the key, which lets
    /// line-wrapped keys parse.
    /// </summary>
    private static string RemoveWhitespace(string text) => new string((text ?? string.Empty).Where(ch => !char.IsWhiteSpace(ch)).ToArray());
}
