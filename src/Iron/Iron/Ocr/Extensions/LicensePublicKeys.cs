using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Public keys for license signature verification.
/// </summary>
internal static class LicensePublicKeys
{
    /// <summary>
    /// Ed25519 public key as a hex string.
    /// </summary>
    private const string PublicKeyHex = "0954ceb02b027e26a9871d667a4c0d92965262a817e45632386afcb88386a326";

    /// <summary>
    /// Parsed public keys.
    /// </summary>
    private static readonly byte[][] keys = new byte[][]
    {
        ParseHex(PublicKeyHex)
    };

    /// <summary>
    /// Public keys compiled into the library, used to verify license signatures.
    /// </summary>
    public static byte[][] PublicKeys => keys;

    /// <summary>
    /// Converts a constant hex string into a byte array.
    /// </summary>
    private static byte[] ParseHex(string hex)
    {
        // A 32-byte key needs exactly 64 hex characters. The failure surfaces while static fields
        // are being initialised.
        if (hex.Length != 64)
            throw new InvalidOperationException("Invalid public key length: " +
                string.Format("must be {0} characters", 64) + string.Format(" ({0} bytes), got {1}.", 32, hex.Length));
        byte[] a = new byte[hex.Length / 2];
        for (int b = 0; b < a.Length; b++)
            a[b] = Convert.ToByte(hex.Substring(b * 2, 2), fromBase: 16);
        return a;
    }
}
