using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Request body that pairs one license key with a machine and project. The project id defaults
    /// to an empty string rather than null.
    /// </summary>
    internal class vnbcbu : vnbcbg
    {
        /// <summary>
        /// custom value or chipid
        /// </summary>
        [JsonProperty("MachineId")]
        public string ecehid { get; set; }

        /// <summary>
        /// license key
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string uluoij { get; set; }

        /// <summary>
        /// project id
        /// </summary>
        [JsonProperty("ProjectId")]
        public string ecehie { get; set; } = "";

        /// <summary>
        /// Returns the JSON form of this request, using the same property names that are sent over
        /// the wire.
        /// </summary>
        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
}
