/*
 * Holds license details (product, customer, order, license type and expiry text) as plain strings
 * and turns them into compact JSON through ToString; nothing here parses or checks the expiry
 * text.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class InfoModel
    {
        private string _productName;

        [JsonProperty("ProductName")]
        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        private string _customerInfo;

        [JsonProperty("CustomerInfo")]
        public string CustomerInfo
        {
            get { return _customerInfo; }
            set { _customerInfo = value; }
        }

        private string _orderId;

        [JsonProperty("OrderId")]
        public string OrderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }

        /// <summary>
        /// Defaults to "Developer", so a model built without setting LicenseType still serializes
        /// that value rather than null.
        /// </summary>
        private string _licenseType = "Developer";

        [JsonProperty("LicenseType")]
        public string LicenseType
        {
            get { return _licenseType; }
            set { _licenseType = value; }
        }

        private string _expiryString;

        [JsonProperty("ExpiryString")]
        public string ExpiryString
        {
            get { return _expiryString; }
            set { _expiryString = value; }
        }

        /// <summary>
        /// Uses Newtonsoft defaults, so every unset property other than LicenseType appears in the
        /// output as null.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
