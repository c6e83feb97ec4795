/*
 * Holds one machine entry of the Machines list in vnbcby, read from JSON by its JsonProperty
 * names.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class vnbcbz
    {
        /// <summary>
        /// machine name
        /// </summary>
        [JsonProperty("MachineName")]
        public string kdcjqc { get; set; }

        [JsonProperty("IpAddress")]
        public string kdcjqd { get; set; }

        /// <summary>
        /// status inactive/running
        /// </summary>
        [JsonProperty("Status")]
        public string kdcjqe { get; set; }
    }
}
