/*
 * Exposes license-key checks to COM clients; each method passes its arguments to a static helper
 * on tlpzkf and returns that helper's result unchanged.
 */
namespace IronOcr.Assets.Extensions {
    /// <summary>
    /// The fixed GUID and AutoDispatch interface let COM callers bind to these methods by name at
    /// run time.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ebc25cf6-9120-4283-b972-0e5520d0000F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    sealed class LicenseComBridge {
        public bool IsValidKey(string licenseKey) {
            return tlpzkf.rrqtlp(licenseKey);
        }
        public bool ValidateKey(string licenseKey) {
            // The flag is true only when tlqbmv.cxgscu(0) is nonzero.
            return tlpzkf.rrqtlq(licenseKey, tlqbmv.cxgscu(0) != 0);
        }
        public bool CheckKey(string licenseKey) {
            return tlpzkf.rrqtjt(licenseKey);
        }
        public bool IsValidKey(string licenseKey, string value) {
            return tlpzkf.rrqtjw(licenseKey, value);
        }
        public void ApplyKey(string licenseKey) {
            tlpzkf.rrqtjv(licenseKey);
        }
        /// <summary>
        /// This overload returns text, not a bool.
        /// </summary>
        public string IsValidKey() {
            return tlpzkf.tdslld.ToString();
        }
    }
}
