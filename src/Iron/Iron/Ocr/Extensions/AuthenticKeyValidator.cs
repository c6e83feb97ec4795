using System;
using System.Collections.Generic;
using System.Security.Cryptography;
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Matches keys against a manifest of known key hashes.
    /// </summary>
    internal sealed class AuthenticKeyValidator
    {
        private readonly Dictionary<String, byte[]> knownHashes = new Dictionary<String, byte[]>();
        private const int HashPrefixLength = 2;
        /// <summary>
        /// The shared instance is built once from vjrtul.dprttr during type initialization. An
        /// invalid entry there makes the type unusable.
        /// </summary>
        static readonly AuthenticKeyValidator defaultInstance = new AuthenticKeyValidator(vjrtul.dprttr);

        /// <summary>
        /// Creates a validator from a collection of known key hashes.
        /// </summary>
        public AuthenticKeyValidator(IEnumerable<byte[]> authenticKeyHashes)
        {
            if (authenticKeyHashes == null) throw new ArgumentNullException(vjruao.xybvff(63882));
            // Every hash must be non-null and of the fixed required length, or construction
            // throws. Entries are keyed by a hex string of their prefix, and when two hashes share
            // a prefix only the first is kept. Stored arrays are clones, so later changes to the
            // caller's arrays do not affect the manifest.
            foreach (var hash in authenticKeyHashes) { if (hash == null) throw new ArgumentNullException(vjruao.xybvff(63882)); if (hash.Length != vjruap.xybvfi(29)) throw new ArgumentException(vjruao.xybvff(63930) + string.Format(vjruao.xybvff(63960), vjruap.xybvfi(29), hash.Length), vjruao.xybvff(63882)); var prefixKey = BytesToHex(GetHashPrefix(hash)); if (!knownHashes.ContainsKey(prefixKey)) knownHashes[prefixKey] = (byte[])hash.Clone(); }
        }

        /// <summary>
        /// The shared default validator instance.
        /// </summary>
        public static AuthenticKeyValidator Default { get => defaultInstance; }

        /// <summary>
        /// Number of entries in the validator's hash manifest.
        /// </summary>
        public Int32 Count { get => knownHashes.Count; }

        /// <summary>
        /// Computes the discriminator prefix from the SHA-256 hash of the given bytes.
        /// </summary>
        public static Byte[] GetHashPrefix(Byte[] data) { if (data == null) throw new ArgumentNullException(vjruao.xybvff(63951)); using (var sha256 = SHA256.Create()) { var digest = sha256.ComputeHash(data); var prefix = new Byte[vjruap.xybvfi(4)]; prefix[vjruap.xybvfi(0)] = digest[vjruap.xybvfi(0)]; prefix[vjruap.xybvfi(1)] = digest[vjruap.xybvfi(1)]; return prefix; } }

        /// <summary>
        /// Tries to find the manifest entry registered under the given prefix.
        /// </summary>
        public Boolean TryFindMatchingHash(Byte[] prefix, out Byte[] matchingHash) { matchingHash = null; if (prefix == null || prefix.Length != 2) return false; Byte[] storedHash; if (!knownHashes.TryGetValue(BytesToHex(prefix), out storedHash)) return false; matchingHash = (byte[])storedHash.Clone(); return true; }

        /// <summary>
        /// Only the first two bytes are read, so the array passed in must hold at least two.
        /// </summary>
        static String BytesToHex(Byte[] bytes) => string.Format(vjruao.xybvff(63992), bytes[vjruap.xybvfi(0)], bytes[vjruap.xybvfi(1)]);
    }
}
