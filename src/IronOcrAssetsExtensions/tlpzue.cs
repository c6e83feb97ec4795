using System;
using System.ComponentModel;

namespace IronOcr.Assets.Extensions
{

    /// <summary>
    /// Defines IronOcr license management properties and methods.  See Licensing.LicenseKey instead.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class tlpzue
    {
        /// <summary>
        /// IronOcr License Key.
        /// </summary>
        [Obsolete("License.LicenseKey is deprecated.  Use Installation.LicenseKey instead")]
        public static string qaulij
        {
            get => tlpztq.hbqjhv;
            set => tlpztq.hbqjhv = value;
        }

        /// <summary>
        /// Determine if a license key is valid or invalid.  See Installation.IsValidLicense.
        /// </summary>
        [Obsolete("License.IsValidLicense is deprecated.  Use Installation.IsValidLicense instead")]
        public static bool dfbpku(string value) => tlpztq.wqgpqz(value);
    }
}
