/*
 * Turns a key string into a serial-number license record. LORVAVANSerialNumberParser.Parse
 * requires and strips a fixed prefix. It then looks up each named field in the rest of the key
 * with GetValueFromIkOrPk, using one separator and one lookup flag for every field. The values are
 * handed to LORVAVANSerialNumberParsedData, whose constructor stores them and joins them into
 * DisplayString in a fixed order through AppendField.
 */
using System;
using System.Text;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Serial-number form of LORVAVANActivationKey, built on a base of LicenseKeyType.SerialNumber.
    /// All eight fields are set once in the constructor because their setters are private.
    /// </summary>
    internal sealed class LORVAVANSerialNumberParsedData : LORVAVANActivationKey
    {
        private string _licensee;
        private string _edition;
        private string _platform;
        private bool _licenseIsValid;
        private string _keyEdition;
        private string _supportedDlls;
        private string _remoteKeyData;
        private string _productCode;

        /// <summary>
        /// Takes the validity flag from Constants.Get(1) compared against zero, and leaves the four
        /// optional fields null.
        /// </summary>
        public LORVAVANSerialNumberParsedData(string edition, string licensee, string platform)
            : this(edition, licensee, platform, Constants.Get(1) != 0)
        {
        }

        /// <summary>
        /// Leaves KeyEdition, SupportedDlls, RemoteKeyData and ProductCode null, though they are
        /// still passed to AppendField in the full constructor.
        /// </summary>
        public LORVAVANSerialNumberParsedData(string edition, string licensee, string platform, bool licenseIsValid)
            : this(edition, licensee, platform, licenseIsValid, null, null, null, null)
        {
        }

        public LORVAVANSerialNumberParsedData(string edition, string licensee, string platform, bool licenseIsValid,
            string keyEdition, string supportedDlls, string remoteKeyData, string productCode)
            : base(LicenseKeyType.SerialNumber)
        {
            Licensee = licensee;
            Edition = edition;
            Platform = platform;
            LicenseIsValid = licenseIsValid;
            KeyEdition = keyEdition;
            SupportedDlls = supportedDlls;
            RemoteKeyData = remoteKeyData;
            ProductCode = productCode;

            // Constants.Get(219) only presizes the builder's buffer and does not limit the length
            // of the text.
            StringBuilder builder = new StringBuilder(Constants.Get(219));
            // The order of these calls fixes the layout of DisplayString: licensee, edition,
            // platform, validity, key edition, supported DLLs, remote key data, product code.
            // Reordering them changes that text.
            LORVAVANActivationKey.AppendField(Licensee, builder);
            LORVAVANActivationKey.AppendField(Edition, builder);
            LORVAVANActivationKey.AppendField(Platform, builder);
            bool isValid = LicenseIsValid;
            // bool.ToString writes the flag as "True" or "False".
            LORVAVANActivationKey.AppendField(isValid.ToString(), builder);
            LORVAVANActivationKey.AppendField(KeyEdition, builder);
            LORVAVANActivationKey.AppendField(SupportedDlls, builder);
            LORVAVANActivationKey.AppendField(RemoteKeyData, builder);
            LORVAVANActivationKey.AppendField(ProductCode, builder);
            DisplayString = builder.ToString();
        }

        public string Licensee
        {
            get
            {
                return this._licensee;
            }
            private set
            {
                this._licensee = value;
            }
        }

        public string Edition
        {
            get
            {
                return this._edition;
            }
            private set
            {
                this._edition = value;
            }
        }

        public string Platform
        {
            get
            {
                return this._platform;
            }
            private set
            {
                this._platform = value;
            }
        }

        public bool LicenseIsValid
        {
            get
            {
                return this._licenseIsValid;
            }
            private set
            {
                this._licenseIsValid = value;
            }
        }

        public string KeyEdition
        {
            get
            {
                return this._keyEdition;
            }

            private set
            {
                this._keyEdition = value;
            }
        }

        public string SupportedDlls
        {
            get
            {
                return this._supportedDlls;
            }
            private set
            {
                this._supportedDlls = value;
            }
        }

        public string RemoteKeyData
        {
            get
            {
                return this._remoteKeyData;
            }
            private set
            {
                this._remoteKeyData = value;
            }
        }

        public string ProductCode
        {
            get
            {
                return this._productCode;
            }
            private set
            {
                this._productCode = value;
            }
        }
    }

    internal sealed class LORVAVANSerialNumberParser : LORVAVANSerialNumberParserNullOrEmptyChecker
    {
        /// <summary>
        /// Returns null when the prefix or the licensee is missing. Otherwise it always returns a
        /// LORVAVANSerialNumberParsedData.
        /// </summary>
        public override LORVAVANActivationKey Parse(IODAKBeginEndKeyData input)
        {
            string plusKey = input.key;
            string prefix = EncryptedStrings.Get("", 60704);
            // A key without the expected prefix gives null rather than an error.
            if (!plusKey.StartsWith(prefix))
            {
                return null;
            }

            // Every later lookup searches only the text after the prefix.
            plusKey = plusKey.Substring(prefix.Length);
            // The separator and the lookup flag are computed once and shared by every field lookup
            // below.
            char separator = (char)Constants.Get(153);
            bool lookupFlag = Constants.Get(1) != 0;

            string licensee = GetValueFromIkOrPk(EncryptedStrings.Get("", 59956), plusKey, separator, lookupFlag);
            // Licensee is the only field whose absence fails the parse. Any other missing field
            // stays null or takes a default.
            if (string.IsNullOrEmpty(licensee))
            {
                return null;
            }

            string platform = GetValueFromIkOrPk(EncryptedStrings.Get("", 60531), plusKey, separator, lookupFlag);
            string edition = GetValueFromIkOrPk(EncryptedStrings.Get("", 58238), plusKey, separator, lookupFlag);
            // Only null is replaced by the default edition, so an empty edition string is kept as
            // it is.
            if (edition == null)
            {
                edition = EncryptedStrings.Get("", 59052);
            }

            // This starting value is kept when the key has no validity field, or when that field
            // is taken as the product code.
            bool licenseIsValid = Constants.Get(1) != 0;
            string productCode = GetValueFromIkOrPk(EncryptedStrings.Get("", 63313), plusKey, separator, lookupFlag);
            string validity = GetValueFromIkOrPk(EncryptedStrings.Get("", 63677), plusKey, separator, lookupFlag);
            if (validity != null)
            {
                bool isBooleanText =
                    string.Compare(EncryptedStrings.Get("", 59091), validity, StringComparison.OrdinalIgnoreCase) == 0 ||
                    string.Compare(EncryptedStrings.Get("", 61130), validity, StringComparison.OrdinalIgnoreCase) == 0;
                // The validity field can also carry the product code. If it matches neither
                // accepted word (ignoring case) and no product code was found, it becomes the
                // product code. Otherwise TryParse reads it, and text it cannot parse sets the
                // flag to false. For example, with a product code present, an unrecognised
                // validity text makes the license invalid.
                if (productCode == null && !isBooleanText)
                {
                    productCode = validity;
                }
                else
                {
                    bool.TryParse(validity, out licenseIsValid);
                }
            }

            // These three optional fields are passed through as found, and are null when absent.
            string keyEdition = GetValueFromIkOrPk(EncryptedStrings.Get("", 58694), plusKey, separator, lookupFlag);
            string supportedDlls = GetValueFromIkOrPk(EncryptedStrings.Get("", 60802), plusKey, separator, lookupFlag);
            string remoteKeyData = GetValueFromIkOrPk(EncryptedStrings.Get("", 60522), plusKey, separator, lookupFlag);

            return new LORVAVANSerialNumberParsedData(edition, licensee, platform, licenseIsValid, keyEdition,
                supportedDlls, remoteKeyData, productCode);
        }

        public LORVAVANSerialNumberParser()
        {
        }
    }
}
