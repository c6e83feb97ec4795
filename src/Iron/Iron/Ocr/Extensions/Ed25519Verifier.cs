/*
 * Checks Ed25519 signatures with BigInteger arithmetic modulo 2^255 − 19, holding curve points in
 * extended coordinates. Verify wraps VerifyCore, which splits the signature into R and S, decodes
 * the public key into a point, hashes R, key and message with SHA-512, and computes S·B − h·A by
 * double-and-add. The result is re-encoded and compared byte-wise with R, so R itself is never
 * decoded.
 */
using System;
using System.Numerics;
using System.Security.Cryptography;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Ed25519 signature verification.
/// </summary>
internal static class Ed25519Verifier
{
    internal const int SignatureSize = 64;
    internal const int PublicKeySize = 32;

    private const string GroupOrderOffset = "<GROUP_ORDER_OFFSET>";

    private static readonly BigInteger P = BigInteger.Pow(2, 255) - 19;
    private static readonly BigInteger GroupOrder = BigInteger.Pow(2, 252) + BigInteger.Parse(GroupOrderOffset);
    /// <summary>
    /// The curve constant −121665/121666, computed with the modular inverse; it needs P, and static
    /// fields initialize in textual order.
    /// </summary>
    private static readonly BigInteger D = ModP(-121665 * Invert(121666));
    /// <summary>
    /// Because P ≡ 5 mod 8, 2 is a non-residue, so this power squares to −1; RecoverX uses it when
    /// a candidate root squares to −u/v.
    /// </summary>
    private static readonly BigInteger SqrtMinusOne = BigInteger.ModPow(2, (P - 1) / 4, P);
    /// <summary>
    /// GetBasePoint calls RecoverX, which reads D and SqrtMinusOne, so this field must stay below
    /// them.
    /// </summary>
    private static readonly ExtendedPoint BasePoint = GetBasePoint();
    private static readonly ExtendedPoint Identity = new ExtendedPoint(BigInteger.Zero, BigInteger.One, BigInteger.One, BigInteger.Zero);

    /// <summary>
    /// Verifies a signature over a message with a public key. Errors are logged and count as a failed check.
    /// </summary>
    public static bool Verify(byte[] signature, byte[] message, byte[] publicKey)
    {
        try
        {
            return VerifyCore(signature, message, publicKey);
        }
        catch (Exception ex)
        {
            // Any exception is logged with its message and turned into false rather than rethrown.
            EvtaLiaware.Logger.Log("Signature verification failed: " + ex.Message + ".", ConsoleColor.Red);
            return false;
        }
    }

    private static bool VerifyCore(byte[] signature, byte[] message, byte[] publicKey)
    {
        if (signature == null || message == null || publicKey == null || signature.Length != SignatureSize || publicKey.Length != PublicKeySize)
            return false;

        byte[] encodedR = new byte[PublicKeySize];
        byte[] encodedS = new byte[PublicKeySize];
        Array.Copy(signature, 0, encodedR, 0, PublicKeySize);
        Array.Copy(signature, PublicKeySize, encodedS, 0, PublicKeySize);

        BigInteger s = FromLittleEndian(encodedS);
        // A larger S naming the same residue is rejected, so each signature has only one accepted
        // form.
        if (s >= GroupOrder)
            return false;

        ExtendedPoint a;
        if (!TryDecode(publicKey, out a))
            return false;

        BigInteger h = Mod(HashToInteger(encodedR, publicKey, message), GroupOrder);
        // A valid signature makes S·B − h·A equal R; the check encodes it and compares with the
        // signature's first 32 bytes.
        ExtendedPoint check = Add(ScalarMultiply(s, BasePoint), ScalarMultiply(h, Negate(a)));
        return FixedTimeEquals(Encode(check), encodedR);
    }

    private static BigInteger HashToInteger(byte[] first, byte[] second, byte[] third)
    {
        byte[] data = new byte[first.Length + second.Length + third.Length];
        Array.Copy(first, 0, data, 0, first.Length);
        Array.Copy(second, 0, data, first.Length, second.Length);
        Array.Copy(third, 0, data, first.Length + second.Length, third.Length);
        using (SHA512 sha = SHA512.Create())
        {
            return FromLittleEndian(sha.ComputeHash(data));
        }
    }

    private static BigInteger ModP(BigInteger value) => Mod(value, P);

    private static BigInteger Mod(BigInteger value, BigInteger modulus)
    {
        // The % operator keeps the dividend's sign: −3 % 7 gives −3, and adding 7 yields 4, so
        // results lie in [0, modulus).
        BigInteger result = value % modulus;
        if (result.Sign >= 0)
            return result;
        return result + modulus;
    }

    /// <summary>
    /// Since P is prime, v^(P−2) is the inverse of v; zero maps to zero.
    /// </summary>
    private static BigInteger Invert(BigInteger value) => BigInteger.ModPow(ModP(value), P - 2, P);

    private static BigInteger FromLittleEndian(byte[] bytes)
    {
        // BigInteger reads little-endian two's complement, so a trailing zero byte keeps the value
        // positive: {0xFF} is −1, {0xFF, 0x00} is 255.
        byte[] unsigned = new byte[bytes.Length + 1];
        Array.Copy(bytes, unsigned, bytes.Length);
        return new BigInteger(unsigned);
    }

    private static byte[] ToLittleEndian(BigInteger value, int length)
    {
        byte[] result = new byte[length];
        // ToByteArray may add a 0x00 sign byte or return fewer bytes; copying at most length bytes
        // into a zeroed buffer drops the one and pads the other.
        byte[] bytes = value.ToByteArray();
        Array.Copy(bytes, result, Math.Min(bytes.Length, length));
        return result;
    }

    private static ExtendedPoint GetBasePoint()
    {
        BigInteger y = ModP(4 * Invert(5));
        BigInteger x = RecoverX(y, false).Value;
        return new ExtendedPoint(x, y, BigInteger.One, ModP(x * y));
    }

    /// <summary>
    /// Unified addition for a = −1 curves; it also works when p equals q or either is Identity.
    /// </summary>
    private static ExtendedPoint Add(ExtendedPoint p, ExtendedPoint q)
    {
        BigInteger a = ModP((p.Y - p.X) * (q.Y - q.X));
        BigInteger b = ModP((p.Y + p.X) * (q.Y + q.X));
        BigInteger c = ModP(p.T * 2 * D * q.T);
        BigInteger d = ModP(p.Z * 2 * q.Z);
        BigInteger e = b - a;
        BigInteger f = d - c;
        BigInteger g = d + c;
        BigInteger h = b + a;
        return new ExtendedPoint(ModP(e * f), ModP(g * h), ModP(f * g), ModP(e * h));
    }

    private static ExtendedPoint Double(ExtendedPoint p)
    {
        BigInteger a = ModP(p.X * p.X);
        BigInteger b = ModP(p.Y * p.Y);
        BigInteger c = ModP(2 * p.Z * p.Z);
        BigInteger d = ModP(-a);
        BigInteger e = ModP((p.X + p.Y) * (p.X + p.Y) - a - b);
        BigInteger g = d + b;
        BigInteger f = g - c;
        BigInteger h = d - b;
        return new ExtendedPoint(ModP(e * f), ModP(g * h), ModP(f * g), ModP(e * h));
    }

    private static ExtendedPoint Negate(ExtendedPoint p) => new ExtendedPoint(ModP(-p.X), p.Y, p.Z, ModP(-p.T));

    private static ExtendedPoint ScalarMultiply(BigInteger scalar, ExtendedPoint point)
    {
        ExtendedPoint result = Identity;
        ExtendedPoint addend = point;
        // Right-to-left double-and-add: for 5 (binary 101) it adds P, skips, then adds 4P, giving
        // 5P. A zero scalar returns Identity.
        for (; scalar.Sign > 0; scalar >>= 1)
        {
            if (!scalar.IsEven)
                result = Add(result, addend);
            addend = Double(addend);
        }
        return result;
    }

    private static byte[] Encode(ExtendedPoint point)
    {
        BigInteger zInverse = Invert(point.Z);
        BigInteger x = ModP(point.X * zInverse);
        BigInteger y = ModP(point.Y * zInverse);
        // y < P < 2^255, so bit 255 of the encoding is free and carries the parity of x.
        byte[] encoded = ToLittleEndian(y, PublicKeySize);
        if (!x.IsEven)
            encoded[31] |= 0x80;
        return encoded;
    }

    private static bool TryDecode(byte[] encoded, out ExtendedPoint point)
    {
        point = Identity;
        byte[] bytes = (byte[])encoded.Clone();
        // The top bit is x's parity and is cleared before y is read; y of P or more is
        // non-canonical and rejected.
        bool sign = (bytes[31] & 0x80) != 0;
        bytes[31] &= 0x7F;
        BigInteger y = FromLittleEndian(bytes);
        if (y >= P)
            return false;
        BigInteger? x = RecoverX(y, sign);
        if (!x.HasValue)
            return false;
        point = new ExtendedPoint(x.Value, y, BigInteger.One, ModP(x.Value * y));
        return true;
    }

    private static BigInteger? RecoverX(BigInteger y, bool sign)
    {
        BigInteger ySquared = ModP(y * y);
        BigInteger u = ModP(ySquared - 1);
        BigInteger v = ModP(D * ySquared + 1);
        BigInteger v3 = ModP(v * v * v);
        BigInteger v7 = ModP(v3 * v3 * v);
        // Candidate root of u/v as u·v³·(u·v⁷)^((P−5)/8), avoiding a separate inversion; the check
        // below confirms v·x² equals u or −u.
        BigInteger x = ModP(u * v3 * BigInteger.ModPow(ModP(u * v7), (P - 5) / 8, P));
        BigInteger check = ModP(v * x * x);
        if (check != ModP(u))
        {
            if (check != ModP(-u))
                return null;
            x = ModP(x * SqrtMinusOne);
        }
        // x = 0 has no odd form, so a set sign bit with x = 0 is rejected.
        if (x.IsZero & sign)
            return null;
        // P is odd, so negation flips parity; this makes x's low bit match the requested sign.
        if (x.IsEven == sign)
            x = ModP(-x);
        return x;
    }

    private static bool FixedTimeEquals(byte[] left, byte[] right)
    {
        if (left.Length != right.Length)
            return false;
        int difference = 0;
        for (int i = 0; i < left.Length; i++)
            difference |= left[i] ^ right[i];
        return difference == 0;
    }

    /// <summary>
    /// Affine x = X/Z, y = Y/Z and T = X·Y/Z; decoded points start with Z = 1 and T = x·y.
    /// </summary>
    private readonly struct ExtendedPoint
    {
        public readonly BigInteger X;
        public readonly BigInteger Y;
        public readonly BigInteger Z;
        public readonly BigInteger T;

        public ExtendedPoint(BigInteger x, BigInteger y, BigInteger z, BigInteger t)
        {
            X = x;
            Y = y;
            Z = z;
            T = t;
        }
    }
}
