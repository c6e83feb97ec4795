/*
 * Builds a subject key identifier by decoding an extension's octet-string value or by deriving one
 * from a public key's subject public key info; the Asn1OctetString is computed before the base
 * constructor runs.
 */
using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// A subject key identifier built from an encoded extension value or a public key.
    /// </summary>
    internal sealed class SubjectKeyIdentifierStructure
        : SubjectKeyIdentifier
    {
        /// <summary>
        /// A decoded value that is not an octet string makes the cast throw InvalidCastException.
        /// </summary>
        public SubjectKeyIdentifierStructure(Asn1OctetString encodedValue)
            : base((Asn1OctetString)X509ExtensionUtilities.FromExtensionValue(encodedValue))
        {
        }

        private static Asn1OctetString fromPublicKey(AsymmetricKeyParameter pubKey)
        {
            try
            {
                return (Asn1OctetString)new SubjectKeyIdentifier(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(pubKey)).ToAsn1Object();
            }
            catch (System.Exception e)
            {
                // Any failure while encoding the key becomes a CertificateParsingException, with
                // the cause kept only as message text.
                throw new Org.BouncyCastle.Security.Certificates.CertificateParsingException("Unable to decode public key: " + e.ToString());
            }
        }

        public SubjectKeyIdentifierStructure(AsymmetricKeyParameter pubKey)
            : base(fromPublicKey(pubKey))
        {
        }
    }
}
