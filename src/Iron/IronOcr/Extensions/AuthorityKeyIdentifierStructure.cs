/*
 * Builds an authority key identifier from an encoded extension value, a certificate or a public
 * key. Each constructor first produces an Asn1Sequence and hands it to the base constructor. The
 * encoded form is decoded and cast, and the key form goes through the key's subject public key
 * info.
 */
using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// An authority key identifier built from an encoded extension value, a certificate or a public key.
    /// </summary>
    internal sealed partial class AuthorityKeyIdentifierStructure
        : AuthorityKeyIdentifier
    {
        /// <summary>
        /// If the decoded extension value is not a sequence, the cast throws InvalidCastException.
        /// </summary>
        public AuthorityKeyIdentifierStructure(Asn1OctetString encodedValue)
            : base((Asn1Sequence)X509ExtensionUtilities.FromExtensionValue(encodedValue))
        {
        }

        private static Asn1Sequence fromKey(AsymmetricKeyParameter pubKey)
        {
            try
            {
                return (Asn1Sequence)new AuthorityKeyIdentifier(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(pubKey)).ToAsn1Object();
            }
            catch (System.Exception e)
            {
                // The original exception is kept only as text in the message, not as an inner
                // exception.
                throw new Org.BouncyCastle.Security.InvalidKeyException("could not decode certificate: " + e.ToString());
            }
        }

        public AuthorityKeyIdentifierStructure(X509Certificate certificate)
            : base(fromCertificate(certificate))
        {
        }

        public AuthorityKeyIdentifierStructure(AsymmetricKeyParameter pubKey)
            : base(fromKey(pubKey))
        {
        }
    }
}
