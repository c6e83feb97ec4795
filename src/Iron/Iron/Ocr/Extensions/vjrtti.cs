/*
 * Carries machine ID, license key and project ID under fixed JSON keys and prints itself as
 * single-line JSON.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class vjrtti : vjrtsu
    {
        private string machineId;
        private string licenseKey;
        /// <summary>
        /// Starts as an empty string, so an unset ProjectId serializes as an empty string rather
        /// than null.
        /// </summary>
        private string projectId = "";

        [JsonProperty("MachineId")]
        public string oydxwh
        {
            get => machineId;
            set => machineId = value;
        }

        [JsonProperty("LicenseKey")]
        public string xukqcz
        {
            get => licenseKey;
            set => licenseKey = value;
        }

        [JsonProperty("ProjectId")]
        public string oydxwi
        {
            get => projectId;
            set => projectId = value;
        }

        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}
