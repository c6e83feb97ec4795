/*
 * Holds a license's product name, customer info, order ID, type and expiry text, all as strings
 * under fixed JSON keys. ToString prints the object as single-line JSON.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class vjrttj
    {
        private string productName;
        private string customerInfo;
        private string orderId;
        private string expiryString;
        /// <summary>
        /// Only licenseType gets a starting value, which comes from vjruao.xybvff. Deserialization
        /// or the setter replaces it, while the other fields start null.
        /// </summary>
        private string licenseType = vjruao.xybvff(65235);

        [JsonProperty("ProductName")]
        public string etewut
        {
            get => productName;
            set => productName = value;
        }

        [JsonProperty("CustomerInfo")]
        public string etewuu
        {
            get => customerInfo;
            set => customerInfo = value;
        }

        [JsonProperty("OrderId")]
        public string etewuv
        {
            get => orderId;
            set => orderId = value;
        }

        [JsonProperty("LicenseType")]
        public string etewuw
        {
            get => licenseType;
            set => licenseType = value;
        }

        [JsonProperty("ExpiryString")]
        public string etewux
        {
            get => expiryString;
            set => expiryString = value;
        }

        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}
