/*
 * Maps a key algorithm name and a hash name to a BouncyCastle signature algorithm identifier plus
 * the matching PKCS#11 mechanism. It covers RSA with PKCS#1 v1.5 signatures, ECDSA and DSA, each
 * paired with SHA-1 or SHA-224, SHA-256, SHA-384 or SHA-512. Any other combination throws
 * NotSupportedException carrying the caller's original text.
 */
using System;
using Net.Pkcs11Interop.Common;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X9;

namespace Iron.Ocr.Extensions;


internal static class SignatureAlgorithms
{
    /// <summary>
    /// Returns the signature algorithm identifier and the matching PKCS#11 mechanism.
    /// </summary>
    public static (DerObjectIdentifier signatureAlgorithm, CKM mechanism) GetAlgorithms(string hashAlgorithm, string keyAlgorithm)
    {
        (DerObjectIdentifier signatureAlgorithm, CKM mechanism) result;

        // Names are upper-cased with the invariant culture, so matching ignores case whatever the
        // current culture is; a null keyAlgorithm fails here with NullReferenceException, and a
        // null hashAlgorithm fails at the upper-casing inside a supported key branch.
        string key = keyAlgorithm.ToUpperInvariant();
        if (key == vjruao.xybvff(62663))
        {
            // The same five hash constants are compared in each key branch, so supporting a new
            // hash means adding it to all three branches, each time pairing an identifier and a
            // mechanism that name the same hash.
            string hash = hashAlgorithm.ToUpperInvariant();
            if (hash == vjruao.xybvff(62705))
                result = (PkcsObjectIdentifiers.Sha1WithRsaEncryption, CKM.CKM_SHA1_RSA_PKCS);
            else if (hash == vjruao.xybvff(62698))
                result = (PkcsObjectIdentifiers.Sha224WithRsaEncryption, CKM.CKM_SHA224_RSA_PKCS);
            else if (hash == vjruao.xybvff(62701))
                result = (PkcsObjectIdentifiers.Sha256WithRsaEncryption, CKM.CKM_SHA256_RSA_PKCS);
            else if (hash == vjruao.xybvff(62692))
                result = (PkcsObjectIdentifiers.Sha384WithRsaEncryption, CKM.CKM_SHA384_RSA_PKCS);
            else if (hash == vjruao.xybvff(62751))
                result = (PkcsObjectIdentifiers.Sha512WithRsaEncryption, CKM.CKM_SHA512_RSA_PKCS);
            else
                throw new NotSupportedException(vjruao.xybvff(62742) + hashAlgorithm);
        }
        else if (key == vjruao.xybvff(62715))
        {
            string hash = hashAlgorithm.ToUpperInvariant();
            if (hash == vjruao.xybvff(62705))
                result = (X9ObjectIdentifiers.ECDsaWithSha1, CKM.CKM_ECDSA_SHA1);
            else if (hash == vjruao.xybvff(62698))
                result = (X9ObjectIdentifiers.ECDsaWithSha224, CKM.CKM_ECDSA_SHA224);
            else if (hash == vjruao.xybvff(62701))
                result = (X9ObjectIdentifiers.ECDsaWithSha256, CKM.CKM_ECDSA_SHA256);
            else if (hash == vjruao.xybvff(62692))
                result = (X9ObjectIdentifiers.ECDsaWithSha384, CKM.CKM_ECDSA_SHA384);
            else if (hash == vjruao.xybvff(62751))
                result = (X9ObjectIdentifiers.ECDsaWithSha512, CKM.CKM_ECDSA_SHA512);
            else
                throw new NotSupportedException(vjruao.xybvff(62771) + hashAlgorithm);
        }
        else if (key == vjruao.xybvff(62717))
        {
            // For DSA the SHA-1 identifier comes from the X9 set and the SHA-2 identifiers from
            // the NIST set, while every mechanism comes from the CKM_DSA family.
            string hash = hashAlgorithm.ToUpperInvariant();
            if (hash == vjruao.xybvff(62705))
                result = (X9ObjectIdentifiers.IdDsaWithSha1, CKM.CKM_DSA_SHA1);
            else if (hash == vjruao.xybvff(62698))
                result = (NistObjectIdentifiers.DsaWithSha224, CKM.CKM_DSA_SHA224);
            else if (hash == vjruao.xybvff(62701))
                result = (NistObjectIdentifiers.DsaWithSha256, CKM.CKM_DSA_SHA256);
            else if (hash == vjruao.xybvff(62692))
                result = (NistObjectIdentifiers.DsaWithSha384, CKM.CKM_DSA_SHA384);
            else if (hash == vjruao.xybvff(62751))
                result = (NistObjectIdentifiers.DsaWithSha512, CKM.CKM_DSA_SHA512);
            else
                throw new NotSupportedException(vjruao.xybvff(62802) + hashAlgorithm);
        }
        else
        {
            // An unrecognised key name is reported with the caller's text as given, not the
            // upper-cased form.
            throw new NotSupportedException(vjruao.xybvff(62847) + keyAlgorithm);
        }

        // result is definitely assigned here because every path that leaves it unset throws.
        return result;
    }
}
