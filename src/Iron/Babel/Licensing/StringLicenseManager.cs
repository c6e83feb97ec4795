using System;
using System.Collections.Generic;

namespace Babel.Licensing
{
    /// <summary>
    /// Validates license keys of type <see cref="StringLicense"/>.
    /// </summary>
    internal class StringLicenseManager : ICreateCustomRestriction, ICreateCustomSignatureProvider
    {
        private ILicenseFactory licenseFactory;
        private ISignatureProvider signatureProvider;
        private ILicenseContext currentContext;

        /// <inheritdoc/>
        public event EventHandler<CreateCustomRestrictionEventArgs> CreateCustomRestriction;

        /// <summary>
        /// Called after the <see cref="CreateCustomRestriction"/> event has been raised and the 
        /// <see cref="CreateCustomRestrictionEventArgs.Restriction"/> value has been initialized.
        /// </summary>
        /// <param name="ea">
        /// The event argument containing the newly created license.
        /// </param>
        protected virtual void OnCreateCustomRestriction(CreateCustomRestrictionEventArgs ea)
        {
            if (this.CreateCustomRestriction != null)
            {
                this.CreateCustomRestriction(this, ea);
            }
        }

        internal void RaiseCreateCustomRestriction(CreateCustomRestrictionEventArgs ea)
        {
            this.OnCreateCustomRestriction(ea);
        }

        /// <inheritdoc/>
        public event EventHandler<CreateCustomSignatureProviderEventArgs> CreateCustomSignatureProvider;

        /// <summary>
        /// Called after the <see cref="CreateCustomSignatureProvider"/> event has been raised and the 
        /// <see cref="CreateCustomSignatureProviderEventArgs.SignatureProvider"/> value has been initialized.
        /// </summary>
        /// <param name="ea">
        /// The event argument containing the newly created license.
        /// </param>
        protected virtual void OnCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs ea)
        {
            if (this.CreateCustomSignatureProvider != null)
            {
                this.CreateCustomSignatureProvider(this, ea);
            }
        }

        internal void RaiseCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs ea)
        {
            this.OnCreateCustomSignatureProvider(ea);
        }

        /// <summary>
        /// Gets or sets the factory used by the <see cref="StringLicenseManager"/> to create <see cref="StringLicense"/> objects.
        /// </summary>
        public ILicenseFactory LicenseFactory
        {
            get => this.licenseFactory;
            set => this.licenseFactory = value;
        }

        /// <summary>
        /// Gets or sets the cryptographic service provider used by the <see cref="StringLicenseManager"/> to validate the license key.
        /// </summary>
        public ISignatureProvider SignatureProvider
        {
            get => this.signatureProvider;
            set => this.signatureProvider = value;
        }

        /// <summary>
        /// Gets or sets the context used by the <see cref="StringLicenseManager"/>.
        /// </summary>
        public ILicenseContext CurrentContext
        {
            // The context is taken from LicenseServices.Current on the first read and kept from
            // then on, unless a value is set.
            get => this.currentContext ??= LicenseServices.Current.LicenseContext;
            set => this.currentContext = value;
        }

        /// <inheritdoc/>
        public bool IsValid(string license, Type type = null, object instance = null)
        {
            // Any exception from Validate, including a null key, a bad signature or a failed
            // restriction, is reported as false.
            try
            {
                return this.Validate(license, type, instance) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Verifies a license and returns the result of the verification.
        /// </summary>
        /// <param name="licenseKey">
        /// The license key to verify.
        /// </param>
        /// <param name="type">
        /// The type to verify the license against. This must either be the same type
        /// as was used to create the license or <see langword="null"/> if the license
        /// was not created with a type restriction.
        /// </param>
        /// <param name="instance">
        /// The instance passed to the <see cref="ILicense.Verify"/> method
        /// of the embedded license when verifying the license restrictions.
        /// </param>
        /// <returns>
        /// The result of the license verification.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="licenseKey"/> is <see langword="null"/>.
        /// </exception>
        /// <exception cref="LicenseException">
        /// The license could not be verified.
        /// </exception>
        public StringLicense Validate(string licenseKey, Type type = null, object instance = null)
        {
            // The key is checked for null before StringLicenseHelper parses it.
            _ = licenseKey ?? throw new ArgumentNullException(nameof(licenseKey));

            ISignatureProvider signatureProvider = null;
            // The factory carries this manager, the type and the instance, so restrictions and
            // signature providers named in the key are resolved through LicenseFactory first and
            // then through the events.
            var helper = new StringLicenseHelper(new StringLicenseFactory(this, type, instance));

            helper.Initialize(licenseKey);

            // A provider set on the manager always wins. Otherwise one is chosen below and stored,
            // so later calls on this manager skip the choice and reuse it.
            signatureProvider = this.SignatureProvider;
            if (signatureProvider == null)
            {
                // A signature provider required by the type takes precedence over the one named in
                // the key.
                var requiredSignature = type.GetRequiredLicenseSignatureProvider();
                if (requiredSignature == null)
                {
                    signatureProvider = helper.SignatureProvider;
                }
                else
                {
                    signatureProvider = requiredSignature;
                    // When the key names an RSA-keyed provider, that provider is used with the
                    // required key pair copied in. A key can then choose its algorithm object but
                    // not its keys.
                    if (helper.SignatureProvider is IRSAKeys signingCSP)
                    {
                        signingCSP.KeyPair = requiredSignature.KeyPair;
                        signatureProvider = helper.SignatureProvider;
                    }
                }
                if (signatureProvider == null)
                {
                    // No provider was configured, required or named in the key, so nothing can
                    // check the signature.
                    throw LicenseFailures.MissingSignatureProvider.CreateException();
                }
                this.SignatureProvider = signatureProvider;
            }
            signatureProvider.EnsureInitialized();

            // The signature covers the whole data block and is checked before any restriction is
            // evaluated, so an altered key never reaches VerifyLicense.
            if (!signatureProvider.VerifyData(helper.Data, helper.SignatureValue))
            {
                throw LicenseFailures.InvalidSignature.CreateException();
            }

            var context = this.CurrentContext;
            var failures = new List<LicenseFailure>();

            // The first license whose restrictions pass is returned. Failures are kept only to
            // build the exception.
            foreach (StringLicense license in helper.GetLicenses(type))
            {
                var failure = license.VerifyLicense(context, type, instance);

                if (failure.IsSuccess())
                {
                    return license;
                }
                failures.Add(failure);
            }

            // This is reached only when nothing passed. One failure throws its own exception,
            // several throw a combined one, and zero licenses throw a generic restriction failure.
            return failures.Count switch
            {
                1 => throw failures[0].CreateException(),
                > 1 => throw failures.CreateLicenseVerificationException(),
                _ => throw LicenseFailures.LicenseRestrictionFailed.CreateException(),
            };
        }

        private sealed class StringLicenseFactory : ProxyLicenseFactory
        {
            public StringLicenseFactory(StringLicenseManager manager, Type type, object instance)
            {
                if (manager == null)
                {
                    throw new ArgumentNullException(nameof(manager));
                }
                this.manager = manager;
                this.type = type;
                this.instance = instance;
            }

            private StringLicenseManager manager;
            private Type type;
            private object instance;

            /// <summary>
            /// LicenseFactory is asked first. The event is raised only when it is absent or returns
            /// null, and the result stays null if no handler sets Restriction.
            /// </summary>
            public override Restriction CreateRestriction(string name)
            {
                Restriction restriction = null;

                var licenseFactory = this.manager.LicenseFactory;
                if (licenseFactory != null)
                {
                    restriction = licenseFactory.CreateRestriction(name);
                }
                if (restriction == null)
                {
                    var ea = new CreateCustomRestrictionEventArgs(name);
                    this.manager.RaiseCreateCustomRestriction(ea);
                    restriction = ea.Restriction;
                }

                return restriction;
            }

            /// <summary>
            /// This follows the same order as CreateRestriction: the factory first, then the
            /// CreateCustomSignatureProvider event.
            /// </summary>
            public override ISignatureProvider CreateSignatureProvider(string name)
            {
                ISignatureProvider signatureProvider = null;

                var licenseFactory = this.manager.LicenseFactory;
                if (licenseFactory != null)
                {
                    signatureProvider = licenseFactory.CreateSignatureProvider(name);
                }
                if (signatureProvider == null)
                {
                    var ea = new CreateCustomSignatureProviderEventArgs(name);
                    this.manager.RaiseCreateCustomSignatureProvider(ea);
                    signatureProvider = ea.SignatureProvider;
                }

                return signatureProvider;
            }
        }
    }
}
