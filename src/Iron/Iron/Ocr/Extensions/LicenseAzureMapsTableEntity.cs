/*
 * Models a table row that ties a license key to a message and a validity window, and implements
 * ITableEntity so the Azure Tables client can store it. Each new instance gets a fresh GUID row
 * key, the current UTC timestamp and a partition key from ParitionKeyConst. Active then reports
 * whether the current UTC time falls between DateFrom and DateTo.
 */
using Azure.Data.Tables;
using Newtonsoft.Json;
using System;

namespace Iron.Ocr.Extensions
{
    internal partial class LicenseAzureMapsTableEntity : ITableEntity, IEncryptable
    {
        private string _licenseKey;
        private string _message;

        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }

        [JsonProperty("Message")]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }


        private static string GenerateId()
        {
            return Guid.NewGuid().ToString();
        }

        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = ParitionKeyConst;

        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = GenerateId();

        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;

        /// <summary>
        /// Defaults to ETag.All, the wildcard value, rather than a tag read from storage.
        /// </summary>
        [JsonProperty("ETag")]
        public Azure.ETag ETag { get; set; } = Azure.ETag.All;

        private DateTime _dateFrom = DateTime.SpecifyKind(new DateTime(2024, 1, 1), DateTimeKind.Utc);

        [JsonProperty("DateFrom")]
        public DateTime DateFrom
        {
            get { return _dateFrom; }
            set { _dateFrom = value; }
        }

        /// <summary>
        /// DateTo defaults to DateTime.MaxValue, so a row with no end date stays active once
        /// DateFrom has passed.
        /// </summary>
        private DateTime _dateTo = DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);

        [JsonProperty("DateTo")]
        public DateTime DateTo
        {
            get { return _dateTo; }
            set { _dateTo = value; }
        }

        [JsonIgnore]
        public bool Active
        {
            get
            {
                // Both bounds are inclusive. DateTime comparison uses ticks only, so a bound
                // stored with a non-UTC Kind is still compared as if it were UTC.
                return DateFrom <= DateTime.UtcNow && DateTo >= DateTime.UtcNow;
            }
        }
    }
}
