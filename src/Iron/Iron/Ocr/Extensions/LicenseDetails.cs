using System;

#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CA1031

namespace Iron.Ocr.Extensions
{
    /// <summary>
    ///     Captures some internal IronOcr license details, useful when diagnosing a license issue.
    /// </summary>
    public class LicenseDetails
    {
        /// <summary>
        /// Shared instance with every string null, an expiry of DateTime.MinValue and no
        /// restriction; callers compare against or hand out this single object.
        /// </summary>
        internal static readonly LicenseDetails EmptyInstance = new(null, null, null, null, null, DateTime.MinValue, false);

        /// <summary>
        /// All fields are readonly and set once in the constructor, so an instance never changes
        /// after creation.
        /// </summary>
        private readonly string licenseKey;
        private readonly string licensee;
        private readonly string company;
        private readonly DateTime expiryDate;
        private readonly string scope;
        private readonly string restrictions;
        private readonly bool isRestricted;

        /// <summary>
        ///     Constructor
        /// </summary>
        internal LicenseDetails(string licensee,
            string company,
            string restrictions,
            string scope,
            string licenseKey,
            DateTime expiryDate,
            bool isRestricted)
        {
            this.licensee = licensee;
            this.company = company;
            this.restrictions = restrictions;
            this.scope = scope;
            this.expiryDate = expiryDate;
            this.licenseKey = licenseKey;
            this.isRestricted = isRestricted;
        }

        /// <summary>
        /// Returns the same shared instance on every call, never a new object.
        /// </summary>
        internal static LicenseDetails Empty => EmptyInstance;

        /// <summary>
        ///     Returns the string representation of OCR License attributes for debugging
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // LicenseKey is left out of this text, so logging an instance does not print the key
            // itself.
            return
                $"KeyRestriction: ({nameof(IsRestricted)})={IsRestricted}, {nameof(Licensee)}={Licensee}, {nameof(Company)}={Company}, {nameof(Restrictions)}={Restrictions}, {nameof(Scope)}={Scope}, " +
                $"{nameof(ExpiryDate)}={ExpiryDate}";
        }

        /// <summary>
        ///     Get the license key
        /// </summary>
        public string LicenseKey => licenseKey;

        /// <summary>
        ///     Get name of the licensee
        /// </summary>
        public string Licensee => licensee;

        /// <summary>
        ///     Get the company of the licensee
        /// </summary>
        public string Company => company;

        /// <summary>
        ///     Get the expiration date
        /// </summary>
        public DateTime ExpiryDate => expiryDate;

        /// <summary>
        ///     Get the license scope
        /// </summary>
        public string Scope => scope;

        /// <summary>
        ///     Get restrictions of the license key
        /// </summary>
        public string Restrictions => restrictions;

        /// <summary>
        ///     Is key restricted for internal or specific usage
        /// </summary>
        public bool IsRestricted => isRestricted;
    }
}
