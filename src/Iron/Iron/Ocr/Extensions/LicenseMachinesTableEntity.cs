/*
 * Describes one license row in an Azure table: the key, developer, location and project limits,
 * upgrade link, whitelist flag and reason, status and dates. A new instance gets a partition key
 * from the current UTC time formatted with DateFormat, a random GUID row key and Normal status.
 * FromSubStatusJson instead builds a list of these rows from a JSON array, and any values present
 * in the JSON replace those defaults.
 */
using Azure.Data.Tables;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal partial class LicenseMachinesTableEntity : ITableEntity, IEncryptable
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// This key is computed once per instance at construction, so entities created at different
        /// times may land in different partitions.
        /// </summary>
        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = ConfigToString();

        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = GenerateId();

        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;

        [JsonProperty("ETag")]
        public Azure.ETag ETag { get; set; } = Azure.ETag.All;

        /// <summary>
        /// The limits are nullable, so a value missing from the JSON stays null instead of becoming
        /// zero, unlike the int limits on ValidateResponseModel.
        /// </summary>
        [JsonProperty(PropertyName = "DevLimit")]
        public int? DeveloperLimit { get; set; }

        [JsonProperty(PropertyName = "LocationLimit")]
        public int? LocationLimit { get; set; }

        [JsonProperty(PropertyName = "ProjectLimit")]
        public int? ProjectLimit { get; set; }

        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeURL { get; set; } = "";

        [JsonProperty(PropertyName = "EmailSentAt")]
        public DateTimeOffset? EmailSentAtString { get; set; }

        [JsonProperty(PropertyName = "Whitelist")]
        public bool Whitelist { get; set; }

        [JsonProperty(PropertyName = "WhitelistReason")]
        public string whitelistReason { get; set; }

        /// <summary>
        /// StringEnumConverter writes the enum by its name, such as "Normal", and not by its
        /// number.
        /// </summary>
        [JsonProperty(PropertyName = "Status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public LicenseStatus? LicenseStatus { get; set; } = Extensions.LicenseStatus.Normal;

        private static string ConfigToString()
        {
            return DateTime.UtcNow.ToString(DateFormat);
        }

        private static string GenerateId()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Expects a JSON array at the top level; the JSON literal null yields null rather than an
        /// empty list.
        /// </summary>
        public static List<LicenseMachinesTableEntity> FromSubStatusJson(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<LicenseMachinesTableEntity>>(json);
        }

        [JsonProperty(PropertyName = "BlockDate")]
        public DateTimeOffset? BlockDate { get; set; }
    }
}
