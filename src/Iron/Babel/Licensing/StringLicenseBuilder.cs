#region Using Directives
using System;
using System.Collections.Generic;
using System.IO;
using Babel.Licensing;
#endregion

namespace Babel.Licensing
{
    internal sealed class StringLicenseBuilder : ILicenseBuilder, ICreateCustomRestriction, ICreateCustomSignatureProvider, IReadableLicenseString
    {
        private List<ILicense> licenses;
        private ISignatureProvider signer;
        private StringFormat format;
        private byte[] mask;
        private byte[] signature;
        private byte[] data;

        public event System.EventHandler<CreateCustomRestrictionEventArgs> CreateCustomRestriction;
        public event System.EventHandler<CreateCustomSignatureProviderEventArgs> CreateCustomSignatureProvider;

        /// <summary>
        /// Gets or sets the license format.
        /// </summary>
        public StringFormat Format {
            get { return this.format; }
            set { this.format = value; }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public StringLicenseBuilder()
        {
            this.Initialize(null);
        }

        /// <summary>
        /// Initializes a new instance for the specified <see cref="ISignatureProvider"/>.
        /// </summary>
        /// <param name="signer">The <see cref="ISignatureProvider"/>.</param>
        public StringLicenseBuilder(ISignatureProvider signer)
        {
            if (signer == null) {
                throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74617), 58070));
            }

            this.Initialize(signer);
        }

        private void Initialize(ISignatureProvider signer)
        {
            licenses = new List<ILicense>();
            this.signer = signer;
            // Base32 is the default output format until Format is set.
            this.format = StringFormat.Base32;
            // A fresh mask is generated for each builder, so two builders that sign the same
            // licenses produce different bytes unless SetMask gives them the same mask.
            this.mask = MaskGenerator.Generate(StringLicense.DefaultMaskSize);
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current license builder.
        /// </summary>
        /// <param name="format">
        /// The format name. If empty, the current <see cref="Format"/> is used.
        /// </param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="format"/> is null.</exception>
        /// <exception cref="System.ArgumentException">Thrown if <paramref name="format"/> is not a valid format.</exception>
        /// <returns>A <see cref="string"/> that represents the current license builder.</returns>
        public string ToReadableString(string format)
        {
            return this.ToString(format);
        }

        #region Events

        /// <summary>
        /// Raises the <see cref="CreateCustomRestriction"/> event.
        /// </summary>
        /// <param name="e">
        /// A <see cref="CreateCustomRestrictionEventArgs"/> containing the event data.
        /// </param>
        private void OnCreateCustomRestriction(CreateCustomRestrictionEventArgs e)
        {
            // Handlers run synchronously on the thread that is loading.
            if (this.CreateCustomRestriction != null)
                this.CreateCustomRestriction(this, e);
        }

        /// <summary>
        /// Raises the <see cref="CreateCustomRestriction"/> event.
        /// </summary>
        /// <param name="e">
        /// A <see cref="CreateCustomRestrictionEventArgs"/> containing the event data.
        /// </param>
        internal void FireCreateCustomRestriction(CreateCustomRestrictionEventArgs e)
        {
            this.OnCreateCustomRestriction(e);
        }

        /// <summary>
        /// Raises the <see cref="CreateCustomSignatureProvider"/> event.
        /// </summary>
        /// <param name="e">
        /// A <see cref="CreateCustomSignatureProviderEventArgs"/> containing the event data.
        /// </param>
        private void OnCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs e)
        {
            if (this.CreateCustomSignatureProvider != null)
                this.CreateCustomSignatureProvider(this, e);
        }

        /// <summary>
        /// Raises the <see cref="CreateCustomSignatureProvider"/> event.
        /// </summary>
        /// <param name="e">
        /// A <see cref="CreateCustomSignatureProviderEventArgs"/> containing the event data.
        /// </param>
        internal void FireCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs e)
        {
            this.OnCreateCustomSignatureProvider(e);
        }

        #endregion

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current license builder.
        /// </summary>
        /// <param name="format">
        /// The format name. If empty, the current <see cref="Format"/> is used.
        /// </param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="format"/> is null.</exception>
        /// <exception cref="System.ArgumentException">Thrown if <paramref name="format"/> is not a valid format.</exception>
        /// <returns>A <see cref="string"/> that represents the current license builder.</returns>
        public string ToString(string format)
        {
            if (format == null) {
                throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74580), 59642));
            }

            // An empty name falls back to the Format property, so ToString("") gives the same
            // result as ToString().
            if (format == string.Empty) {
                return this.ToString();
            }

            IEncoding encoding = null;

            // Format names are matched without regard to case.
            string lowerFormat = format.ToLowerInvariant();

            if (lowerFormat == StringCipher.Decode(StringTable.Get(74659), 62519)) {
                encoding = new Base32Encoding();
            }
            else if (lowerFormat == StringCipher.Decode(StringTable.Get(74686), 59150)) {
                encoding = new Ascii85Encoding();
            }

            // Only the two names checked above are accepted; any other name throws before the
            // licenses are serialized.
            if (encoding == null) {
                throw new ArgumentException(StringCipher.Decode(StringTable.Get(74638), 57390));
            }

            byte[] text = this.GetBytes();

            return encoding.Encode(text);
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current license builder.
        /// </summary>
        public override string ToString()
        {
            byte[] text = this.GetBytes();

            // Any Format value other than Ascii, including unknown values, produces Base32.
            if (this.Format == StringFormat.Ascii) {
                return new Ascii85Encoding().Encode(text);
            }

            return new Base32Encoding().Encode(text);
        }

        /// <summary>
        /// Gets or sets the <see cref="ISignatureProvider"/>.
        /// </summary>
        public ISignatureProvider SignatureProvider {
            get { return this.signer; }
            set { this.signer = value; }
        }

        /// <summary>
        /// Returns all the licenses in this builder.
        /// </summary>
        /// <returns>All the underlying licenses.</returns>
        public IEnumerable<ILicense> ToLicenses()
        {
            return licenses;
        }

        /// <summary>
        /// Loads the licenses from a <see cref="System.IO.Stream"/>.
        /// </summary>
        /// <param name="stream">The <see cref="System.IO.Stream"/> to read the licenses from.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="stream"/> is null.</exception>
        public void Load(Stream stream)
        {
            if (stream == null) {
                throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74736), 59147));
            }

            // Disposing the reader also closes the stream that was passed in.
            using (StreamReader reader = new StreamReader(stream)) {
                this.Load(reader);
            }
        }

        /// <summary>
        /// Loads the licenses from a <see cref="System.IO.TextReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="System.IO.TextReader"/> to read the licenses from.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="reader"/> is null.</exception>
        public void Load(TextReader reader)
        {
            if (reader == null) {
                throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74703), 61332));
            }
            // The entire remaining text is parsed as a single license string.
            string license = reader.ReadToEnd();

            LicenseStringParser parser = new LicenseStringParser(new LoaderLicenseFactory(this));

            // The parser needs the same mask length used when the text was written; a builder
            // whose mask size differs from the writer's will not read the text correctly.
            parser.MaskLength = this.mask.Length;

            parser.Load(license);

            // Loading replaces the whole license list instead of merging into it.
            this.licenses = new List<ILicense>(parser.Licenses);

            // A provider already set through the constructor or the SignatureProvider property
            // wins over the one named in the loaded text.
            if (this.signer == null) {
                this.signer = parser.SignatureProvider;
            }

            // The parsed bytes and signature are kept as they were read, so Validate checks the
            // loaded text itself rather than a new serialization of the licenses.
            this.data = parser.Data;
            this.signature = parser.EncodedSignature;
        }

        /// <summary>
        /// Parse the license <see cref="string"/>.
        /// </summary>
        /// <param name="license">The license <see cref="string"/>.</param>
        public void Parse(string license)
        {
            LicenseStringParser parser = new LicenseStringParser(new LoaderLicenseFactory(this));

            parser.MaskLength = this.mask.Length;

            parser.Load(license);

            this.licenses = new List<ILicense>(parser.Licenses);

            if (this.signer == null) {
                this.signer = parser.SignatureProvider;
            }

            this.data = parser.Data;
            this.signature = parser.EncodedSignature;
        }

        /// <summary>
        /// Saves the licenses to a <see cref="System.IO.Stream"/>.
        /// </summary>
        /// <param name="stream">The <see cref="System.IO.Stream"/> to write the licenses to.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="stream"/> is null.</exception>
        public void Save(Stream stream)
        {
            if (stream == null) {
                throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74714), 57450));
            }

            // The writer is flushed but not disposed, so the caller's stream stays open after
            // saving.
            StreamWriter writer = new StreamWriter(stream, System.Text.Encoding.UTF8);

            this.Save(writer);

            writer.Flush();
        }

        /// <summary>
        /// Saves the licenses to a <see cref="System.IO.TextWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="System.IO.TextWriter"/> to write the licenses to.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="writer"/> is null.</exception>
        public void Save(TextWriter writer)
        {
            if (writer == null) {
                throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74281), 57846));
            }

            writer.Write(this.ToString());
        }

        /// <summary>
        /// Sets the mask size.
        /// </summary>
        /// <param name="size">The mask size.</param>
        public void SetMaskSize(int size)
        {
            // Zero is allowed here, and it leads to an empty mask.
            if (size < 0) {
                throw new ArgumentOutOfRangeException(StringCipher.Decode(StringTable.Get(74244), 59602));
            }

            this.mask = MaskGenerator.Generate(size);
        }

        /// <summary>
        /// Sets the mask.
        /// </summary>
        /// <param name="mask">The mask.</param>
        public void SetMask(byte[] mask)
        {
            if (mask == null) {
                throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74249), 60058));
            }

            // The array is kept as given rather than copied, so later changes the caller makes to
            // it affect what this builder writes.
            this.mask = mask;
        }

        /// <summary>
        /// Adds a license, or replaces the license that is the same instance or has the same identifier.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="license"/> is null.</exception>
        public void AddOrUpdate(ILicense license)
        {
            if (license == null) {
                throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74266), 60332));
            }

            int licenseIndex = this.GetLicenseIndex(license);

            if (licenseIndex != -1) {
                licenses[licenseIndex] = license;
            }
            else {
                licenses.Add(license);
            }

            // Things changed, reseting signature
            this.ResetSignature();
        }

        /// <summary>
        /// Removes a license.
        /// </summary>
        /// <param name="license">The license to remove.</param>
        /// <returns><c>true</c> if removed, <c>false</c> otherwise.</returns>
        public bool Remove(ILicense license)
        {
            if (license == null) {
                throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74356), 60446));
            }

            int licenseIndex = this.GetLicenseIndex(license);
            if (licenseIndex != -1) {
                licenses.RemoveAt(licenseIndex);

                // Things changed, reseting signature
                this.ResetSignature();

                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Signs the licenses with the specified <see cref="ISignatureProvider"/>.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Thrown if the <see cref="ISignatureProvider"/> is null.</exception>
        /// <exception cref="System.InvalidOperationException">Thrown if the signature can't be computed for any reason.</exception>
        public void Sign()
        {
            // Sign and Validate both throw InvalidOperationException when no provider has been set
            // or loaded.
            ISignatureProvider provider = this.GetProvider();

            byte[] mergedData = this.GetMergedData();

            try {
                // Any failure inside the provider is wrapped so callers only need to handle
                // InvalidOperationException, with the cause kept as the inner exception.
                this.signature = provider.SignData(mergedData);
            }
            catch (Exception ex) {
                throw new InvalidOperationException(StringCipher.Decode(StringTable.Get(74318), 62380), ex);
            }
        }

        /// <summary>
        /// Validates the licenses with the specified <see cref="ISignatureProvider"/>.
        /// </summary>
        /// <returns><c>true</c> if the signature is valid, <c>false</c> otherwise.</returns>
        public bool Validate()
        {
            ISignatureProvider provider = this.GetProvider();

            byte[] mergedData = this.GetMergedData();

            // After an add, update or remove without a new Sign, the signature is null, and the
            // result depends on how the provider treats a null signature.
            return provider.VerifyData(mergedData, this.signature);
        }

        #region Helpers

        private ISignatureProvider GetProvider()
        {
            if (this.signer == null) {
                throw new InvalidOperationException(StringCipher.Decode(StringTable.Get(74396), 63050));
            }

            return this.signer;
        }

        private void ResetSignature()
        {
            this.data = null;
            this.signature = null;
        }

        private int GetLicenseIndex(ILicense license)
        {
            if (license == null) {
                return -1;
            }

            // Reference equality is tried first; the identifier match runs only when the instance
            // is not in the list and has a non-null Id.
            int index = this.licenses.IndexOf(license);

            if (index == -1) {
                if (license.Id != null) {
                    for (int i = 0; i < this.licenses.Count; i++) {
                        // The first license with an equal Id wins, so when several share an Id
                        // only the earliest is ever replaced or removed.
                        if (this.licenses[i].Id == license.Id) {
                            return i;
                        }
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// Gets the licenses data to sign.
        /// </summary>
        private byte[] GetMergedData()
        {
            // The cached bytes are reused until ResetSignature clears them, so any change to
            // licenses, mask or provider that skips ResetSignature leaves Sign and Validate
            // working on stale data.
            if (this.data == null) {
                LicenseStringContent content = new LicenseStringContent {
                    Mask = this.mask,
                    Provider = this.SignatureProvider
                };

                content.WriteLicenses(this.licenses);

                this.data = content.Data;
            }

            return this.data;
        }

        /// <summary>
        /// Gets a <see cref="byte"/> representation of this object.
        /// </summary>
        /// <returns>A <see cref="byte"/> representation of this object.</returns>
        private byte[] GetBytes()
        {
            // The signature currently held is written together with the licenses, so output
            // produced before Sign, or after a change, carries no signature.
            LicenseStringContent content = new LicenseStringContent {
                Mask = this.mask,
                EncodedSignature = this.signature,
                Provider = this.SignatureProvider
            };

            content.WriteLicenses(this.licenses);

            // Caching the unsigned bytes here means a later Validate compares against exactly what
            // was just written, without serializing again.
            this.data = content.Data;

            return content.FullData;
        }

        #endregion

        /// <summary>
        /// A custom <see cref="ILicenseFactory"/> that can fire events to ask for new provider and restrictions
        /// at load-time.
        /// </summary>
        private sealed class LoaderLicenseFactory : BuilderLicenseFactory, ILicenseObjectFactory, ILicenseFactory, ISignatureProviderFactory, IRestrictionFactory
        {
            private StringLicenseBuilder builder;

            /// <summary>
            /// Initializes a new instance fo the specified <see cref="StringLicenseBuilder"/>.
            /// </summary>
            /// <param name="builder">A <see cref="StringLicenseBuilder"/>.</param>
            public LoaderLicenseFactory(StringLicenseBuilder builder)
            {
                if (builder == null) {
                    throw new ArgumentNullException(StringCipher.Decode(StringTable.Get(74026), 61748));
                }

                this.builder = builder;
            }

            /// <summary>
            /// Returns a new <see cref="Restriction"/> instance of the specified type and argument.
            /// </summary>
            /// <param name="typeName">The type name.</param>
            /// <param name="argument">The argument.</param>
            /// <returns>A new <see cref="Restriction"/> instance of the specified type and argument.</returns>
            public Restriction CreateRestriction(string typeName, string argument)
            {
                // The argument is ignored, and creation goes through the single-name overload.
                return this.CreateRestriction(typeName);
            }

            /// <summary>
            /// Returns a new <see cref="Restriction"/> instance of the specified type.
            /// </summary>
            /// <param name="typeName">The type name.</param>
            /// <returns>A new <see cref="Restriction"/> instance of the specified type.</returns>
            public override Restriction CreateCustomRestriction(string typeName)
            {
                // When no handler sets a restriction, the result is whatever the event args hold
                // by default.
                CreateCustomRestrictionEventArgs e = new CreateCustomRestrictionEventArgs(typeName);

                this.builder.FireCreateCustomRestriction(e);

                return e.Restriction;
            }

            /// <summary>
            /// Returns a new <see cref="ISignatureProvider"/> instance of the specified type name.
            /// </summary>
            /// <param name="typeName">Type name.</param>
            /// <returns>A new <see cref="ISignatureProvider"/> instance.</returns>
            public override ISignatureProvider CreateCustomSignatureProvider(string typeName)
            {
                CreateCustomSignatureProviderEventArgs e = new CreateCustomSignatureProviderEventArgs(typeName);

                this.builder.FireCreateCustomSignatureProvider(e);

                // When no handler sets a provider, the result is whatever the event args hold by
                // default.
                return e.SignatureProvider;
            }
        }
    }
}
