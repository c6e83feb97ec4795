/*
 * Holds the details of one license as mutable fields, exposed through properties. Both
 * constructors set the key and then call Initialize, which gives Licensee an empty string and
 * creates empty lists that callers fill in place through get-only collection properties. Two
 * component checks search the component collection for fixed keys. Disposal, either explicit or
 * through the finalizer, only clears the stored key.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System;

namespace IronOcr.Extensions
{
    internal sealed class LicenseInfo : LicenseDetails
    {
        private string licenseKey;
        private string licensee;
        /// <summary>
        /// Initialize does not set this field, so Company stays null until it is assigned, while
        /// Licensee starts as an empty string.
        /// </summary>
        private string company;
        /// <summary>
        /// The field initializer runs before either constructor body and there is no setter, so
        /// this keeps the UTC time at which the instance was built.
        /// </summary>
        private System.DateTime createdUtc = System.DateTime.UtcNow;
        /// <summary>
        /// The three dates stay null until a caller sets them, and Tier and Scope start at their
        /// enum default values.
        /// </summary>
        private System.Nullable<System.DateTime> expiryDate;
        private System.Nullable<System.DateTime> updatesExpiryDate;
        private System.Nullable<System.DateTime> issueDate;
        private LicenseTier tier;
        private LicenseScope scope;
        private System.Collections.Generic.ICollection<string> products;
        private System.Collections.Generic.ICollection<string> domains;
        private System.Collections.Generic.ICollection<LicenseFeature> features;
        private System.Collections.Generic.ICollection<LicensedPlatform> platforms;
        private LicensedComponentCollection components;

        internal LicenseInfo(string licenseKey)
        {
            // The key is stored as given, including null, because Initialize never touches it.
            this.licenseKey = licenseKey;
            Initialize();
        }

        public LicenseInfo()
        {
            // The parameterless constructor starts with an empty key rather than null.
            this.licenseKey = string.Empty;
            Initialize();
        }

        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
        }

        public string Licensee
        {
            get
            {
                return licensee;
            }

            set
            {
                licensee = value;
            }
        }

        public string Company
        {
            get
            {
                return company;
            }

            set
            {
                company = value;
            }
        }

        public DateTime CreatedUtc
        {
            get
            {
                return createdUtc;
            }
        }

        public System.Nullable<System.DateTime> ExpiryDate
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

        public System.Nullable<System.DateTime> UpdatesExpiryDate
        {
            get
            {
                return updatesExpiryDate;
            }

            set
            {
                updatesExpiryDate = value;
            }
        }

        public System.Nullable<System.DateTime> IssueDate
        {
            get
            {
                return issueDate;
            }

            set
            {
                issueDate = value;
            }
        }

        public LicenseTier Tier
        {
            get
            {
                return tier;
            }

            set
            {
                tier = value;
            }
        }

        public LicenseScope Scope
        {
            get
            {
                return scope;
            }

            set
            {
                scope = value;
            }
        }

        /// <summary>
        /// The collection properties have no setters, so every call returns the same list that
        /// Initialize created, and callers add items to it directly.
        /// </summary>
        public System.Collections.Generic.ICollection<string> Products
        {
            get
            {
                return products;
            }
        }

        public System.Collections.Generic.ICollection<string> Domains
        {
            get
            {
                return domains;
            }
        }

        public System.Collections.Generic.ICollection<LicenseFeature> Features
        {
            get
            {
                return features;
            }
        }

        public System.Collections.Generic.ICollection<LicensedPlatform> Platforms
        {
            get
            {
                return platforms;
            }
        }

        public System.Collections.Generic.ICollection<LicensedComponent> Components
        {
            get
            {
                return components;
            }
        }

        public bool IncludesPrimaryComponent
        {
            get
            {
                // Builds a key from a decoded name and a table number, then returns true when Find
                // gives back a non-null component. This relies on components never being null,
                // which Initialize ensures.
                return components.Find(ComponentKey.Create(StringCipher.Decode("ᔤᔂᔙᔑᔜ", 61486), NumberTable.Get(1232))) != null;
            }
        }

        public bool IncludesSecondaryComponent
        {
            get
            {
                // Uses the same lookup with a different name and number. Because the two checks
                // are independent, both properties can be true at the same time.
                return components.Find(ComponentKey.Create(StringCipher.Decode("ֱֵ֤֒", 62523), NumberTable.Get(1233))) != null;
            }
        }

        private void Initialize()
        {
            licensee = string.Empty;
            // Creating every collection here lets the getters and component checks skip null
            // checks. Calling this method again would replace the lists and drop their contents.
            components = new LicensedComponentCollection();
            products = new System.Collections.Generic.List<string>();
            platforms = new System.Collections.Generic.List<LicensedPlatform>();
            features = new System.Collections.Generic.List<LicenseFeature>();
            domains = new System.Collections.Generic.List<string>();
        }

        #region Finalize Dispose Method

        /// <summary>
        ///     Class destructor.
        /// </summary>
        ~LicenseInfo()
        {
            // The finalizer passes false, but Dispose ignores the flag, so finalizing and explicit
            // disposal have the same effect.
            Dispose(false);
        }

        /// <summary>
        ///     Releases all resources used by this class.
        /// </summary>
        public void FinalizeDispose()
        {
            // After this call, LicenseKey returns null, while all other properties stay readable
            // with their current values.
            Dispose(true);
            // We have already manually cleaned up resources, so no need for .NET to do it for us.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Clears the license key held by this instance.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Only the key is cleared. The disposing flag does not change what happens.
            this.licenseKey = null;
        }

        #endregion Finalize Dispose Method
    }

}
