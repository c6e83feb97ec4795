/*
 * Holds the details of a key as a mutable record that other code fills in and reads. Each property
 * is a plain get/set over its own private field, with no validation, parsing or derived values.
 * The class is internal and sealed, so only code in the same assembly can create or use it.
 */
using System;
namespace IronOcr.Extensions
{
    internal sealed class KeyDetails
    {
        /// <summary>
        /// Sets no fields, so until assigned, strings and ProductVersion are null, both flags are
        /// false, and the two fields of the short-named types hold their default value.
        /// </summary>
        public KeyDetails() { }
        private bpesqt keyKind;
        private string key;
        private string owner;
        private string email;
        /// <summary>
        /// Stored apart from status and isTrial; nothing in this class keeps the three consistent,
        /// so whoever sets one must set the others to match.
        /// </summary>
        private bool isValid;
        private bpesrj status;
        private bool isTrial;
        private System.Version productVersion;
        private string edition;
        private string platform;
        /// <summary>
        /// Kept as raw text; no date is parsed or checked here, so comparing it with the current
        /// time is up to the caller.
        /// </summary>
        private string expires;
        private string signature;
        private string reference;
        private string notes;
        private string hash;
        public bpesqt KeyKind
        {
            get
            {
                return keyKind;
            }
            set
            {
                this.keyKind = value;
            }
        }
        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                this.key = value;
            }
        }
        public string Owner
        {
            get
            {
                return owner;
            }
            set
            {
                this.owner = value;
            }
        }
        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                this.email = value;
            }
        }
        /// <summary>
        /// A true value here only reports what the caller assigned; the class never checks the key,
        /// signature or hash itself.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return isValid;
            }
            set
            {
                this.isValid = value;
            }
        }
        public bpesrj Status
        {
            get
            {
                return status;
            }
            set
            {
                this.status = value;
            }
        }
        public bool IsTrial
        {
            get
            {
                return isTrial;
            }
            set
            {
                this.isTrial = value;
            }
        }
        /// <summary>
        /// Returns the stored reference as is, and may be null if never assigned.
        /// </summary>
        public System.Version ProductVersion
        {
            get
            {
                return productVersion;
            }
            set
            {
                this.productVersion = value;
            }
        }
        public string Edition
        {
            get
            {
                return edition;
            }
            set
            {
                this.edition = value;
            }
        }
        public string Platform
        {
            get
            {
                return platform;
            }
            set
            {
                this.platform = value;
            }
        }
        /// <summary>
        /// Any format, including null or empty, is accepted and returned unchanged.
        /// </summary>
        public string Expires
        {
            get
            {
                return expires;
            }
            set
            {
                this.expires = value;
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
                this.signature = value;
            }
        }
        public string Reference
        {
            get
            {
                return reference;
            }
            set
            {
                this.reference = value;
            }
        }
        public string Notes
        {
            get
            {
                return notes;
            }
            set
            {
                this.notes = value;
            }
        }
        /// <summary>
        /// Stored and returned without being computed or compared against Key or Signature.
        /// </summary>
        public string Hash
        {
            get
            {
                return hash;
            }
            set
            {
                this.hash = value;
            }
        }
    }
}
