using System;
using System.Security.Cryptography;

namespace IronOcr.Assets.Extensions
{
    internal sealed class StringGetHashCodeExtension
    {
        /// <summary>
        /// String.GetHashCode() is not a guaranteed stable across different versions of the CLR
        /// and across 32bit (x86) / 64bit (x64) architectures
        /// FNV-1a implemented, producing a 32bit hash.
        /// Note: Non-cryptographic.
        /// </summary>
        internal static uint GetFnv1aHash(string v)
        {
            uint hash = 2166136261;
            const uint prime32 = 16777619;

            // Null gives 0, unlike the empty string, which keeps the offset basis 2166136261.
            if (v == null) return 0;
            // Each 16-bit char is mixed whole; the multiply wraps modulo 2^32.
            for (int i = 0; i < v.Length; ++i)
                hash = (v[i] ^ hash) * prime32;

            return hash;
        }

    }
}
