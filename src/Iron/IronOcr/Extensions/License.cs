/*
 * Converts between a '|'-separated license string and a License object, in both directions.
 * FromString splits the input, assigns the first block as the type and maps recognised key=value
 * blocks onto the properties. ValidityStatement rebuilds a string from the fields and caches it.
 * Every property setter clears that cache, so the next read renders the current state.
 */
using IronOcr.Extensions.AsyncWinFormsHelper;
using System;
using System.Text;

namespace IronOcr.Extensions
{
    /// <summary>
    /// License parser for sequences of '|'-separated blocks: the first block is the license type,
    /// the others are key=value pairs.
    /// </summary>
    internal sealed class License
    {
        /// <summary>
        /// The name of the licensee.
        /// </summary>
        public string LicenseeName
        {
            get { return _licenseeName; }
            set
            {
                _licenseeName = value;

                _toString = null;   // remove cache
            }
        }

        /// <summary>
        /// The license level, taken from the first block of the license string.
        /// </summary>
        public string LicenseType
        {
            get { return _licenseType; }
            set
            {
                _licenseType = value;

                _toString = null;   // remove cache
            }
        }

        /// <summary>
        /// The major version the license applies to.
        /// </summary>
        public string MajorVersion
        {
            get { return _majorVersion; }
            set
            {
                _majorVersion = value;

                _toString = null;   // remove cache
            }
        }

        /// <summary>
        /// The minor version the license applies to.
        /// </summary>
        public string MinorVersion
        {
            get { return _minorVersion; }
            set
            {
                _minorVersion = value;

                _toString = null;   // remove cache
            }
        }

        /// <summary>
        /// Whether the license is marked as signed.
        /// </summary>
        public bool IsSigned
        {
            // Setter-only; the value is read only through the field inside ValidityStatement.
            set
            {
                _isSigned = value;

                _toString = null;   // remove cache
            }
        }

        /// <summary>
        /// Whether the license is marked as locked.
        /// </summary>
        public bool IsLocked
        {
            set
            {
                _isLocked = value;

                _toString = null;   // remove cache
            }
        }

        /// <summary>
        /// An implementation of the <see cref="ToString()"/> override. This constructs the output based on the property states.
        /// </summary>
        public string ValidityStatement
        {
            get
            {
                // The cache is null after construction and after any setter, so a rebuild happens
                // exactly when the state has changed since the last render.
                if (_toString != null) return _toString;

                StringBuilder Builder = new StringBuilder();
                Builder.Append(LicenseType);

                // The licensee part is skipped for both null and empty names, while the version
                // parts below are skipped only for null.
                if (string.IsNullOrEmpty(LicenseeName) == false)
                {
                    Builder.Append(Strings.SeparatorSymbol);
                    Builder.Append(Strings.LicenseesSymbol);
                    Builder.Append(LicenseeName);
                }

                if (MajorVersion != null)
                {
                    Builder.Append(Strings.SeparatorSymbol);
                    Builder.Append(Strings.MajorVersionSymbol);
                    // An empty but non-null version still produces a part, with the default string
                    // in place of the value.
                    Builder.Append(MajorVersion.Length == 0 ? Strings.MajorVersionDefaultString : MajorVersion);
                }

                if (MinorVersion != null)
                {
                    Builder.Append(Strings.SeparatorSymbol);
                    Builder.Append(Strings.MinorVersionSymbol);
                    Builder.Append(MinorVersion.Length == 0 ? Strings.MinorVersionDefaultString : MinorVersion);
                }

                // The flag symbols are appended directly to the end of the text, with no separator
                // symbol before them.
                if (_isSigned)
                {
                    Builder.Append(Strings.IsToplevelSymbol);
                }

                if (_isLocked)
                {
                    Builder.Append(Strings.IsLockedSymbol);
                }

                return _toString = Builder.ToString();
            }
        }

        private string _licenseeName;
        private string _licenseType;
        private string _majorVersion;
        private string _minorVersion;
        private bool _isSigned;
        private bool _isLocked;

        private string _toString;   // cache, cleared whenever a property changes

        /// <summary>
        /// Used by FromString, which then fills the state through the setters rather than these
        /// fields.
        /// </summary>
        internal License()
        { }

        /// <summary>
        /// Only the type is required; the licensee and both versions stay null, so
        /// ValidityStatement omits their parts.
        /// </summary>
        public License(string licenseType)
        {
            if (licenseType == null)
            {
                throw new ArgumentNullException(Strings.BespokeLicensingInitialiserNullArgumentExceptionMessage);
            }

            _licenseType = licenseType;
        }

        public License(string licenseType, string licenseeName)
        {
            if (licenseType == null)
            {
                throw new ArgumentNullException(Strings.BespokeLicensingInitialiserNullArgumentExceptionMessage);
            }
            _licenseType = licenseType;
            // The licensee may be null, unlike the type.
            _licenseeName = licenseeName;
        }

        /// <summary>
        /// Generates properties and populates them according to the input license.
        /// </summary>
        public static License FromString(string licenseString)
        {
            if (licenseString == null) throw new ArgumentNullException(Strings.BespokeLicensingInitialiserNullArgumentExceptionMessage);
            // An empty string is rejected here, but a string such as "|" passes and yields an
            // empty license type.
            if (licenseString.Length == 0) throw new ArgumentException(Strings.BespokeLicensingKeyLengthException);

            License license = new License();

            // With no separator present, the whole string becomes the single block and thus the
            // license type.
            string[] blocks = (licenseString.Split(Strings.VerticalBar));
            
            for (int index = 0; index < blocks.Length; index += 1)
            {
                // Trimming applies to the whole block, not to the key and value after the split,
                // so "a = b" yields the key "a " and the value " b".
                string block = blocks[index].Trim();

                // The first block is taken as the type without any key=value check.
                if (index == 0)
                {
                    license.LicenseType = block;
                    continue;
                }

                string[] pair = block.Split(Strings.EqualsSign);

                // A value that itself contains '=' splits into more than two parts and is
                // rejected, as is a block with no '='.
                if (pair.Length != 2)
                {
                    throw new ArgumentException(Strings.BespokeLicensingKeyFormatException);
                }

                // Only the key is lowercased, so the matches below ignore key case while values
                // keep theirs.
                var pairKey = pair[0].ToLowerInvariant();
                if (pairKey == Strings.LicenseesString)
                {
                    license.LicenseeName = pair[1];
                } else if (pairKey == Strings.MajorVersionString || pairKey == Strings.VersionString)
                {
                    // Two different keys both set the major version; when several matching blocks
                    // appear, the last one wins.
                    license.MajorVersion = pair[1];
                }
                else if (pairKey == Strings.MinorVersionString)
                {
                    license.MinorVersion = pair[1];
                }
                else if (pairKey == Strings.SpecialString)
                {
                    string booleanString = pair[1];
                    // Any value other than the expected word, compared without regard to case,
                    // sets the flag to false rather than failing.
                    license.IsSigned = Strings.ToplevelString.Equals(booleanString, StringComparison.OrdinalIgnoreCase);
                }
                else if (pairKey == Strings.OptionString)
                {
                    string booleanString = pair[1];
                    license.IsLocked = Strings.LockedString.Equals(booleanString, StringComparison.OrdinalIgnoreCase);
                }
            }

            // Blocks with unrecognised keys fall through every branch and are ignored without
            // error.
            return license;
        }

        public override string ToString()
        {
            return ValidityStatement;
        }
    }
}
