/*
 * Converts between SignerIdentifierType values and their string forms, using resource strings in
 * both directions.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class HsmKmsSigningExtensions
    {
        /// <summary>
        /// Only the three listed members have text; any other value, including an undefined integer
        /// cast to the enum, throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ToFriendlyString(this SignerIdentifierType signerIdentifierType)
        {
            switch (signerIdentifierType)
            {
                case SignerIdentifierType.IssuerAndSerialNumber:
                    return StringResources.Get(31627);
                case SignerIdentifierType.SubjectKeyIdentifier:
                    return StringResources.Get(31661);
                case SignerIdentifierType.None:
                    return StringResources.Get(31319);
                default:
                    throw new ArgumentOutOfRangeException(StringResources.Get(31239), signerIdentifierType, StringResources.Get(31247));
            }
        }

        /// <summary>
        /// Matches by exact, case-sensitive string equality against three resource strings. Null or
        /// empty input returns the same value as the first match, and any other text throws
        /// ArgumentException with the input in its message.
        /// </summary>
        public static SignerIdentifierType ToSignerIdentifierType(string signerIdentifierType)
        {
            if (string.IsNullOrEmpty(signerIdentifierType))
            {
                return (SignerIdentifierType)NumberResources.Get(0);
            }

            if (signerIdentifierType == StringResources.Get(31272))
            {
                return (SignerIdentifierType)NumberResources.Get(0);
            }

            if (signerIdentifierType == StringResources.Get(31475))
            {
                return (SignerIdentifierType)NumberResources.Get(1);
            }

            if (signerIdentifierType == StringResources.Get(31366))
            {
                return (SignerIdentifierType)NumberResources.Get(4);
            }

            throw new ArgumentException(StringResources.Get(31374) + signerIdentifierType + StringResources.Get(31408), StringResources.Get(31059));
        }
    }
}
