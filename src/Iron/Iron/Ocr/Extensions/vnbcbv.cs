using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Product and order details shown for a license.
    /// </summary>
    internal class vnbcbv
    {
        /// <summary>
        /// product name
        /// </summary>
        [JsonProperty("ProductName")]
        public string ansmch { get; set; }

        /// <summary>
        /// customer info
        /// </summary>
        [JsonProperty("CustomerInfo")]
        public string ansmci { get; set; }

        /// <summary>
        /// order id
        /// </summary>
        [JsonProperty("OrderId")]
        public string ansmcj { get; set; }

        /// <summary>
        /// type of license e.g. Lite
        /// </summary>
        [JsonProperty("LicenseType")]
        public string ansmck { get; set; } = "Unsupported";

        /// <summary>
        /// expiry date as string
        /// </summary>
        [JsonProperty("ExpiryString")]
        public string ansmcl { get; set; }

        /// <summary>
        /// Returns the compact JSON of these details.
        /// </summary>
        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
}
