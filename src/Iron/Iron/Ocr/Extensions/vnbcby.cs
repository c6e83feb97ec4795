using Newtonsoft.Json;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// One license key's limits as returned by the service, together with the machines currently
    /// mapped to it.
    /// </summary>
    internal class vnbcby
    {
        /// <summary>
        /// license key to query or configure using
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string lwmixw { get; set; }

        /// <summary>
        /// maximum devs can use it
        /// </summary>
        [JsonProperty("DevLimit")]
        public int lwmixx { get; set; }

        /// <summary>
        /// maximum projects can use it
        /// </summary>
        [JsonProperty("ProjectLimit")]
        public int lwmixy { get; set; }

        /// <summary>
        /// maximum locations can use it
        /// </summary>
        [JsonProperty("LocationLimit")]
        public int lwmixz { get; set; }

        /// <summary>
        /// data that mapped if used with locations/devs/projects
        /// </summary>
        [JsonProperty("Machines")]
        public List<vnbcbz> lwmiya { get; set; } = new List<vnbcbz>();

        /// <summary>
        /// Parses a JSON array into a list of entries. It returns null when the JSON is the literal
        /// null.
        /// </summary>
        public static List<vnbcby> cvsrie(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<vnbcby>>(json);
        }
    }
}
