/*
 * Holds per-license limits, whitelist flag and reason, block date and a status enum read and
 * written as its member name. The limits are nullable, so a value missing from the JSON stays null
 * rather than becoming zero. hsoemr reads a JSON array of these records.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal class vnbccb : Azure.Data.Tables.vx, vnbcbg
    {
        /// <summary>
        /// license key
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string uluoij { get; set; }

        [JsonProperty(PropertyName = "DevLimit")]
        public int? jqxrxo { get; set; }

        [JsonProperty(PropertyName = "LocationLimit")]
        public int? jqxrxp { get; set; }

        [JsonProperty(PropertyName = "ProjectLimit")]
        public int? jqxrxq { get; set; }

        [JsonProperty(PropertyName = "UpgradeURL")]
        public string jqxrxr { get; set; } = "";

        [JsonProperty(PropertyName = "EmailSentAt")]
        public DateTimeOffset? jqxrxs { get; set; }

        /// <summary>
        /// checked for whitelist
        /// </summary>
        [JsonProperty(PropertyName = "Whitelist")]
        public bool jqxrxt { get; set; }


        /// <summary>
        /// whitelist reason
        /// </summary>
        [JsonProperty(PropertyName = "WhitelistReason")]
        public string jqxrxu { get; set; }

        /// <summary>
        /// status enum
        /// </summary>
        [JsonProperty(PropertyName = "Status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public vnbccc? jqxrxv { get; set; } = vnbccc.jqxrxx;

        [JsonProperty(PropertyName = "BlockDate")]
        public DateTimeOffset? jqxrxw { get; set; }

        /// <summary>
        /// Computed when the instance is constructed; during deserialization a PartitionKey in the
        /// JSON overwrites it.
        /// </summary>
        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = NewPartitionKey();

        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = NewRowKey();

        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;

        [JsonProperty("ETag")]
        public Azure.cs ETag { get; set; } = Azure.cs.All;

        /// <summary>
        /// Formats the current UTC time as a four-digit year followed by a two-digit month, six
        /// characters in all, so all records built in the same UTC month share a partition key.
        /// </summary>
        private static string NewPartitionKey()
        {
            var dateStr = DateTime.UtcNow.ToString("yyyyMM");
            return dateStr;
        }

        private static string NewRowKey()
        {
            var key = Guid.NewGuid().ToString();
            return key;
        }

        /// <summary>
        /// Expects a JSON array. Properties absent from each element keep the initializers above,
        /// so a missing Status becomes vnbccc.jqxrxx and missing keys are freshly generated.
        /// </summary>
        public static List<vnbccb> hsoemr(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<vnbccb>>(json);
        }
    }
}
