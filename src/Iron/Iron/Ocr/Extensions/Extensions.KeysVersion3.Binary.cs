/*
 * Decodes the signature text of a license key into a version byte, a key id and signature bytes.
 * TryParse decodes the text, checks the decoded length, and then re-encodes the bytes to confirm
 * that the input was in canonical form before slicing the buffer. Failures are logged and reported
 * as false; LicenseKey.Validate later reads the three parts.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

/// <summary>Encoded signature block: [version][key id][signature bytes].</summary>
internal sealed class LicenseSignature
{
    public const int TotalLength = 67;
    public const int KeyIdLength = 2;
    private readonly byte version;
    private readonly byte[] keyId;
    private readonly byte[] signatureBytes;

    private LicenseSignature(byte versionValue, byte[] keyIdValue, byte[] signatureValue)
    { version = versionValue; keyId = keyIdValue; signatureBytes = signatureValue; }

    public byte Version { get { return version; } }
    public byte[] KeyId { get { return keyId; } }
    public byte[] SignatureBytes { get { return signatureBytes; } }

    /// <summary>
    /// Only the decoder's seopgc exception is caught and logged; other exceptions propagate. The
    /// key id and signature are copied into fresh arrays, so the instance does not share the
    /// decoded buffer.
    /// </summary>
    public static bool TryParse(string text, out LicenseSignature signature)
    {
        signature = null;
        if (string.IsNullOrWhiteSpace(text)) return vjruap.xybvfi(0) != 0;
        byte[] data;
        try { data = vjrtsp.dqmqbm(text); }
        catch (vjrtsp.seopgc error) { EvtaLiaware.Logger.Log(vjruao.xybvff(64339) + error.Message + vjruao.xybvff(64373), System.ConsoleColor.DarkYellow); return vjruap.xybvfi(0) != 0; }

        if (data.Length != vjruap.xybvfi(86)) { EvtaLiaware.Logger.Log(string.Format(vjruao.xybvff(64363), data.Length, vjruap.xybvfi(86)), System.ConsoleColor.DarkYellow); return vjruap.xybvfi(0) != 0; }
        // Re-encoding rejects text that decodes to the right bytes but differs from the encoder's
        // output, so only one spelling of each signature is accepted.
        if (!MatchesEncoding(text, data))
        { EvtaLiaware.Logger.Log(vjruao.xybvff(64441), System.ConsoleColor.DarkYellow); return vjruap.xybvfi(0) != 0; }
        var keyIdValue = new byte[vjruap.xybvfi(4)];
        Array.Copy(data, vjruap.xybvfi(1), keyIdValue, vjruap.xybvfi(0), vjruap.xybvfi(4));
        var signatureValue = new byte[vjruap.xybvfi(71)];
        Array.Copy(data, vjruap.xybvfi(6), signatureValue, vjruap.xybvfi(0), signatureValue.Length);
        signature = new LicenseSignature(data[vjruap.xybvfi(0)], keyIdValue, signatureValue);
        return vjruap.xybvfi(1) != 0;
    }

    /// <summary>
    /// Strips whitespace and separator characters, trims one trailing character kind and
    /// upper-cases the result, so line breaks, grouping and case do not matter. Any other
    /// difference from vjrtsp.dqmqbn's output fails the match.
    /// </summary>
    private static bool MatchesEncoding(string text, byte[] data)
    {
        var normalized = new string((text ?? string.Empty).Where(ch =>
            !char.IsWhiteSpace(ch) && ch != (char)vjruap.xybvfi(23)).ToArray()).TrimEnd((char)vjruap.xybvfi(147)).ToUpperInvariant();
        return string.Equals(normalized, vjrtsp.dqmqbn(data, false), System.StringComparison.Ordinal);
    }
}
