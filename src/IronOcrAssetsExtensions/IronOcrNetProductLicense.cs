/*
 * Stores an IronOCR license key together with its validation metadata: dates, signature, feature
 * flags, messages, and locked domains and machines. Every constructor leads to the three-argument
 * one, which rejects a null key and then calls Initialize to create the empty collections and the
 * callback provider. The metadata is filled in afterwards through the property setters or through
 * the live collections the getters return. Validity checks are passed to the callback provider.
 * ClearCache or the finalizer wipes the key and owner.
 */
using IronOcr.Assets.Configurations;
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    // Represents an IronOCR license identified by its license key
    internal sealed class IronOcrNetProductLicense : AsyncTaskBase
    {
        #region Private Fields
        private string errorMessage;
        private string licenseKey;
        private Type ownerType;
        private object owner;
        // allow null values
        private DateTime? expiryDate;
        private DateTime? publishDate;
        private DateTime? validationAccessDate;
        private string signature;
        private FeatureFlags baseFeatures;
        private AddOns addonFeatures;
        private List<string> messageCodes;
        private List<string> licenseMessages;
        private ICollection<LockedDomain> domains;
        private ICollection<LockedMachine> machines;
        /// <summary>
        /// Created once in Initialize and never replaced, so IsValid, RequiresKey and AuthCallbacks
        /// all use the same provider instance.
        /// </summary>
        private AuthCallbackProvider authCallbacks;
        #endregion

        #region Public Properties
        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
        }

        /// <summary>
        /// Returns the UTC time at which this instance was constructed, taken from the createdUtc
        /// field initializer.
        /// </summary>
        public DateTime CacheExpires
        {
            get
            {
                return createdUtc;
            }
        }
        #endregion

        /// <summary>
        /// True only when the provider's ValidateLicense returns a non-null result for the validity
        /// method name. Any null result, whatever the reason, makes this false.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return authCallbacks.ValidateLicense(AuthMethodNames.LicenseIsValidName) != null;
            }
        }

        /// <summary>
        /// Uses the same non-null test as IsValid, but with the requires-key method name.
        /// </summary>
        public bool RequiresKey
        {
            get
            {
                return authCallbacks.ValidateLicense(AuthMethodNames.RequiresKeyName) != null;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }

        public DateTime? ExpiryDate
        {
            get
            {
                return expiryDate;
            }
            set
            {
                expiryDate = value;
            }
        }

        public DateTime? PublishDate
        {
            get
            {
                return publishDate;
            }
            set
            {
                publishDate = value;
            }
        }

        public DateTime? ValidationAccessDate
        {
            get
            {
                return validationAccessDate;
            }
            set
            {
                validationAccessDate = value;
            }
        }

        public string Signature
        {
            get
            {
                return signature;
            }
            set
            {
                signature = value;
            }
        }

        public FeatureFlags BaseFeatures
        {
            get
            {
                return baseFeatures;
            }
            set
            {
                baseFeatures = value;
            }
        }

        public AddOns AddonFeatures
        {
            get
            {
                return addonFeatures;
            }
            set
            {
                addonFeatures = value;
            }
        }

        /// <summary>
        /// Returns the list created in Initialize, not a copy, so callers add messages straight
        /// into this object's state. The same applies to the other collection getters.
        /// </summary>
        public ICollection<string> LicenseMessages
        {
            get
            {
                return licenseMessages;
            }
        }

        public ICollection<string> MessageCodes
        {
            get
            {
                return messageCodes;
            }
        }

        public ICollection<LockedDomain> Domains
        {
            get
            {
                return domains;
            }
        }

        public ICollection<LockedMachine> Machines
        {
            get
            {
                return machines;
            }
        }

        /// <summary>
        /// Exposes the provider itself through its ICollection&lt;AuthCallback&gt; interface, so
        /// callbacks added here are the ones ValidateLicense can use.
        /// </summary>
        public ICollection<AuthCallback> AuthCallbacks
        {
            get
            {
                return authCallbacks;
            }
        }

        /// <summary>
        /// Chains to the main constructor with no owner type and no owner, so it also goes through
        /// the null check and Initialize.
        /// </summary>
        public IronOcrNetProductLicense() : this(string.Empty, (Type)null, (object)null)
        {
        }

        internal IronOcrNetProductLicense(string licenseKey) : this(licenseKey, (Type)null, (object)null)
        {
        }

        /// <summary>
        /// The field initializer runs once per instance, before the constructor body. This gives
        /// CacheExpires a fixed value no matter which constructor is used.
        /// </summary>
        private DateTime createdUtc = DateTime.UtcNow;
        /// <summary>
        /// A null key throws before any field other than createdUtc is set. The owner type and
        /// owner may be null.
        /// </summary>
        internal IronOcrNetProductLicense(string licenseKey, Type ownerType, object owner)
        {
            if (licenseKey == null)
            {
                throw new ArgumentNullException("licenseKey");
            }

            this.Initialize(licenseKey, ownerType, owner);
        }

        /// <summary>
        /// Runs only if ClearCache was never called, because ClearCache suppresses finalization.
        /// </summary>
        ~IronOcrNetProductLicense()
        {
            this.Reset(true);
        }

        /// <summary>
        /// Wipes the key and owner, then calls GC.SuppressFinalize so the finalizer does not run
        /// the same reset a second time.
        /// </summary>
        public void ClearCache()
        {
            this.Reset(false);
            GC.SuppressFinalize(this);
        }

        // reset values
        private void Reset(bool finalizing)
        {
            // Only the key, owner type and owner are cleared. The dates, flags, collections and
            // callbacks stay as they were, and LicenseKey returns null afterwards.
            licenseKey = null;
            ownerType = null;
            owner = null;
        }

        // assign initial values
        private void Initialize(string key, Type type, object state)
        {
            // Creates each collection here, so the collection getters never return null.
            licenseKey = key;
            licenseMessages = new List<string>();
            authCallbacks = new AuthCallbackProvider();
            ownerType = type;
            machines = new List<LockedMachine>();
            domains = new List<LockedDomain>();
            messageCodes = new List<string>();
            owner = state;
        }
    }
}
