/*
 * Validates signed license XML and returns the first license in it that passes validation, or
 * throws the reason none did. Validate loads the text into an XmlLicenseDocument through a nested
 * factory, which asks the manager's LicenseFactory first for restrictions, features, fields and
 * signature providers. When that gives nothing, it falls back to base behaviour, to type
 * restrictions or to the manager's two events. A signature provider is settled once, cached in
 * SignatureProvider, and then checks the encoded XML against the document's signature before any
 * license is tested against CurrentContext. IsValid wraps Validate and turns every exception into
 * false.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Babel.Protection;

namespace Babel.Licensing
{
    internal class XmlLicenseManager : ICreateCustomRestriction, ICreateCustomSignatureProvider
    {
        private ILicenseFactory licenseFactory;
        private ISignatureProvider signatureProvider;
        private ILicenseContext currentContext;
        /// <summary>
        /// Delegate lists behind the two events; the accessors replace them with compare-and-swap
        /// loops rather than locks.
        /// </summary>
        private EventHandler<CreateCustomRestrictionEventArgs> createCustomRestriction;
        private EventHandler<CreateCustomSignatureProviderEventArgs> createCustomSignatureProvider;

        public event EventHandler<CreateCustomRestrictionEventArgs> CreateCustomRestriction
        {
            add
            {
                EventHandler<CreateCustomRestrictionEventArgs> b;
                EventHandler<CreateCustomRestrictionEventArgs> a = this.createCustomRestriction;
                // Delegates are immutable, so each pass builds a new list from the snapshot b and
                // publishes it only if the field still holds b. If another thread changed the
                // field first, CompareExchange returns that newer list and the loop retries on it,
                // so no subscription is lost.
                do
                {
                    b = a;
                    EventHandler<CreateCustomRestrictionEventArgs> handler3 = (EventHandler<CreateCustomRestrictionEventArgs>) Delegate.Combine(b, value);
                    a = Interlocked.CompareExchange<EventHandler<CreateCustomRestrictionEventArgs>>(ref this.createCustomRestriction, handler3, b);
                }
                while (a != b);
            }
            remove
            {
                EventHandler<CreateCustomRestrictionEventArgs> b;
                EventHandler<CreateCustomRestrictionEventArgs> a = this.createCustomRestriction;
                do
                {
                    b = a;
                    // Delegate.Remove drops the last occurrence of value; when value was never
                    // added, the list comes back unchanged and the swap writes the same value
                    // back.
                    EventHandler<CreateCustomRestrictionEventArgs> handler3 = (EventHandler<CreateCustomRestrictionEventArgs>) Delegate.Remove(b, value);
                    a = Interlocked.CompareExchange<EventHandler<CreateCustomRestrictionEventArgs>>(ref this.createCustomRestriction, handler3, b);
                }
                while (a != b);
            }
        }

        protected virtual void OnCreateCustomRestriction(CreateCustomRestrictionEventArgs ea)
        {
            // Copying the field to a local means a handler removed on another thread between the
            // null check and the call cannot turn the invocation into a null reference.
            EventHandler<CreateCustomRestrictionEventArgs> handler = this.createCustomRestriction;
            if (handler != null)
            {
                handler(this, ea);
            }
        }

        /// <summary>
        /// Lets the nested factory raise the event through the virtual On method, so a subclass
        /// override still runs.
        /// </summary>
        internal void RaiseCreateCustomRestriction(CreateCustomRestrictionEventArgs ea)
        {
            this.OnCreateCustomRestriction(ea);
        }

        /// <summary>
        /// Raised by the nested factory only when LicenseFactory is null or returns no provider for
        /// the requested type.
        /// </summary>
        public event EventHandler<CreateCustomSignatureProviderEventArgs> CreateCustomSignatureProvider
        {
            add
            {
                EventHandler<CreateCustomSignatureProviderEventArgs> b;
                EventHandler<CreateCustomSignatureProviderEventArgs> a = this.createCustomSignatureProvider;
                do
                {
                    b = a;
                    EventHandler<CreateCustomSignatureProviderEventArgs> handler3 = (EventHandler<CreateCustomSignatureProviderEventArgs>) Delegate.Combine(b, value);
                    a = Interlocked.CompareExchange<EventHandler<CreateCustomSignatureProviderEventArgs>>(ref this.createCustomSignatureProvider, handler3, b);
                }
                while (a != b);
            }
            remove
            {
                EventHandler<CreateCustomSignatureProviderEventArgs> b;
                EventHandler<CreateCustomSignatureProviderEventArgs> a = this.createCustomSignatureProvider;
                do
                {
                    b = a;
                    EventHandler<CreateCustomSignatureProviderEventArgs> handler3 = (EventHandler<CreateCustomSignatureProviderEventArgs>) Delegate.Remove(b, value);
                    a = Interlocked.CompareExchange<EventHandler<CreateCustomSignatureProviderEventArgs>>(ref this.createCustomSignatureProvider, handler3, b);
                }
                while (a != b);
            }
        }

        protected virtual void OnCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs ea)
        {
            EventHandler<CreateCustomSignatureProviderEventArgs> handler = this.createCustomSignatureProvider;
            if (handler != null)
            {
                handler(this, ea);
            }
        }

        internal void RaiseCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs ea)
        {
            this.OnCreateCustomSignatureProvider(ea);
        }

        public ILicenseFactory LicenseFactory
        {
            get
            {
                return this.licenseFactory;
            }
            set
            {
                this.licenseFactory = value;
            }
        }

        public ISignatureProvider SignatureProvider
        {
            get
            {
                return this.signatureProvider;
            }
            set
            {
                this.signatureProvider = value;
            }
        }

        /// <summary>
        /// Falls back to LicenseServices.Current.LicenseContext on the first read and keeps it;
        /// assigning null makes the next read fetch it again.
        /// </summary>
        public ILicenseContext CurrentContext
        {
            get
            {
                if (this.currentContext == null)
                {
                    this.currentContext = LicenseServices.Current.LicenseContext;
                }
                return this.currentContext;
            }
            set
            {
                this.currentContext = value;
            }
        }

        /// <summary>
        /// True only when Validate returns a non-null license; a null xml, a missing provider, a
        /// bad signature or failed restrictions all surface as exceptions and become false here.
        /// </summary>
        public bool IsValid(string xml, Type type = null, object instance = null)
        {
            bool flag2;
            try
            {
                flag2 = this.Validate(xml, type, instance) != null;
            }
            catch (Exception)
            {
                return false;
            }
            return flag2;
        }

        /// <summary>
        /// Every failure is reported by throwing, so callers who need the reason should call this
        /// rather than IsValid; licenses are tried in enumeration order.
        /// </summary>
        public XmlLicense Validate(string xml, Type type = null, object instance = null)
        {
            ISignatureProvider provider;
            if (xml == null)
            {
                throw new ArgumentNullException("xml");
            }
            // The factory carries type and instance so that restrictions met while loading can be
            // built for them; Load parses the document before any signature check.
            XmlLicenseDocument xmlLicense = new XmlLicenseDocument(new ValidationLicenseFactory(this, type, instance));
            xmlLicense.Load(xml);
            // A provider is chosen only when none is set yet; the chosen one is stored in
            // SignatureProvider, so later calls reuse it whatever type they pass.
            provider = this.SignatureProvider;
            if (provider == null)
            {
                RSASignature signature = LicenseValidator.GetSignature(type);
                if (signature == null)
                {
                    provider = xmlLicense.SignatureProvider;
                }
                else
                {
                    provider = signature;
                    // When the document names a provider that accepts RSA keys, that provider is
                    // given the key pair from the type's signature and used instead, keeping the
                    // document's provider with the type's keys. Otherwise the type's signature
                    // itself is used.
                    if (xmlLicense.SignatureProvider is IRSAKeys)
                    {
                        ((IRSAKeys) xmlLicense.SignatureProvider).KeyPair = signature.KeyPair;
                        provider = xmlLicense.SignatureProvider;
                    }
                }
                if (provider == null)
                {
                    throw LicenseErrors.SignatureProviderNotFound.CreateException(null);
                }
                this.SignatureProvider = provider;
            }
            LicenseValidator.Initialize(provider);
            XmlLicenseEncoder xmlEnco = new XmlLicenseEncoder();
            // The bytes verified are those the encoder derives from the raw text, checked against
            // the signature the document loaded; a mismatch stops validation before any license is
            // looked at.
            byte[] data = xmlEnco.GetBytes(xml);
            if (!provider.VerifyData(data, xmlLicense.Signature))
            {
                throw LicenseErrors.InvalidSignature.CreateException(null);
            }
            ILicenseContext licenseContext = this.CurrentContext;
            List<LicenseValidationResult> list = new List<LicenseValidationResult>();
            IEnumerator<ILicense> enumerator = LicenseEnumerator.Enumerate(xmlLicense.Licenses, type).GetEnumerator();
            try
            {
                // The first valid license returns at once, and the finally block still disposes
                // the enumerator on that early return. For example, with two licenses where the
                // first fails and the second passes, the second is returned and the first failure
                // is dropped.
                while (enumerator.MoveNext())
                {
                    XmlLicense license = (XmlLicense) enumerator.Current;
                    LicenseValidationResult result = LicenseValidator.Validate(license, licenseContext, type, instance);
                    if (result.IsValid())
                    {
                        return license;
                    }
                    list.Add(result);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            // With exactly one failure, its own exception is thrown; with several,
            // LicenseValidator combines them; with none, no license was enumerated for the type
            // and LicenseNotFound is thrown.
            if (list.Count == 1)
            {
                throw list[0].CreateException(null);
            }
            if (list.Count > 1)
            {
                throw LicenseValidator.CreateException(list);
            }
            throw LicenseErrors.LicenseNotFound.CreateException(null);
        }

        /// <summary>
        /// Used only during Validate: it routes creation calls to the manager's LicenseFactory when
        /// one is set and supplies fallbacks otherwise.
        /// </summary>
        private sealed class ValidationLicenseFactory : LicenseFactoryBase, IRestrictionResolver, ILicenseFactory, ISignatureProviderFactory, IRestrictionFactory
        {
            private XmlLicenseManager manager;
            private Type type;
            private object instance;

            /// <summary>
            /// type and instance may be null; only the manager is required.
            /// </summary>
            public ValidationLicenseFactory(XmlLicenseManager manager, Type types, object instances)
            {
                if (manager == null)
                {
                    throw new ArgumentNullException("manager");
                }
                this.manager = manager;
                this.type = types;
                this.instance = instances;
            }

            /// <summary>
            /// Tries the manager's LicenseFactory, then the inherited one-argument
            /// CreateRestriction. Only if both give null and a type was passed does it build a type
            /// restriction from restrictionId; with no type, the result can be null.
            /// </summary>
            public Restriction CreateRestriction(string xml, string restrictionId)
            {
                ILicenseFactory licenseFactory = this.manager.LicenseFactory;
                Restriction local = (licenseFactory == null) ? null : licenseFactory.CreateRestriction(xml);
                if (local == null)
                {
                    local = this.CreateRestriction(xml);
                }
                if ((local == null) && (this.type != null))
                {
                    return TypeRestrictions.Create(restrictionId, this.manager.CurrentContext, this.type, this.instance);
                }
                return local;
            }

            /// <summary>
            /// When a LicenseFactory is set, its result is returned as is, even null, and the base
            /// is not consulted; CreateField follows the same rule.
            /// </summary>
            public override Feature CreateFeature(string xml)
            {
                ILicenseFactory licenseFactory = this.manager.LicenseFactory;
                if (licenseFactory != null)
                {
                    return licenseFactory.CreateFeature(xml);
                }
                return base.CreateFeature(xml);
            }

            public override Field CreateField(string xml)
            {
                ILicenseFactory licenseFactory = this.manager.LicenseFactory;
                if (licenseFactory != null)
                {
                    return licenseFactory.CreateField(xml);
                }
                return base.CreateField(xml);
            }

            /// <summary>
            /// The result is whatever ea.Restriction holds after all subscribers have run.
            /// </summary>
            public override Restriction CreateCustomRestriction(string xml)
            {
                CreateCustomRestrictionEventArgs ea = new CreateCustomRestrictionEventArgs(xml);
                this.manager.RaiseCreateCustomRestriction(ea);
                return ea.Restriction;
            }

            /// <summary>
            /// The event is raised only when the LicenseFactory is absent or returns null, so a set
            /// factory takes precedence over subscribers.
            /// </summary>
            public override ISignatureProvider CreateCustomSignatureProvider(string type)
            {
                CreateCustomSignatureProviderEventArgs ea = null;
                ISignatureProvider signatureProvider = null;
                ILicenseFactory licenseFactory = this.manager.LicenseFactory;
                if (licenseFactory != null)
                {
                    signatureProvider = licenseFactory.CreateSignatureProvider(type);
                }
                if (signatureProvider == null)
                {
                    ea = new CreateCustomSignatureProviderEventArgs(type);
                    this.manager.RaiseCreateCustomSignatureProvider(ea);
                    signatureProvider = ea.SignatureProvider;
                }
                return signatureProvider;
            }
        }
    }


}
