/*
 * Receives the limits and upgrade link returned for a license key as JSON, with the developer
 * limit read from the key "DevLimit".
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class ValidateResponseModel
    {
        public ValidateResponseModel() { }

        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// The limits are non-nullable with a zero default, so a limit missing from the JSON reads
        /// as 0.
        /// </summary>
        [JsonProperty(PropertyName = "DevLimit")]
        public int DeveloperLimit { get; set; } = 0;

        [JsonProperty(PropertyName = "LocationLimit")]
        public int LocationLimit { get; set; } = 0;

        [JsonProperty(PropertyName = "ProjectLimit")]
        public int ProjectLimit { get; set; } = 0;

        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeURL { get; set; } = "";


    }
}
