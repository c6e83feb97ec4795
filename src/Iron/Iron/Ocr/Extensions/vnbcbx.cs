using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Limits and upgrade link for a key. DevLimit, LocationLimit and ProjectLimit are listed here
    /// in a different order than in the other limit model, but the JSON names keep them matched.
    /// </summary>
    internal class vnbcbx
    {
        /// <summary>
        /// license key to query or configure using
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string pswhwc { get; set; }

        /// <summary>
        /// maximum devs can use it
        /// </summary>
        [JsonProperty("DevLimit")]
        public int pswhwd { get; set; }

        /// <summary>
        /// maximum locations can use it
        /// </summary>
        [JsonProperty("LocationLimit")]
        public int pswhwe { get; set; }

        /// <summary>
        /// maximum projects can use it
        /// </summary>
        [JsonProperty("ProjectLimit")]
        public int pswhwf { get; set; }

        /// <summary>
        /// url to upgrade
        /// </summary>
        [JsonProperty(PropertyName = "UpgradeURL")]
        public string pswhwg { get; set; } = "";
    }
}
