/*
 * Records a message for a license key with a validity window from DateFrom to DateTo. Each new
 * instance gets a fresh GUID row key and the current UTC time as its timestamp; stecna compares
 * the window with the clock.
 */
using Newtonsoft.Json;
using System;

namespace Iron.Ocr.Extensions
{
    internal class vnbcca : Azure.Data.Tables.vx, vnbcbg
    {
        /// <summary>
        /// license key
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string uluoij { get; set; }

        /// <summary>
        /// message
        /// </summary>
        [JsonProperty("Message")]
        public string stecmx { get; set; }

        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = "<partition-key>";

        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = NewRowKey();

        [JsonProperty("Timestamp")]
        public System.DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;

        [JsonProperty("ETag")]
        public Azure.cs ETag { get; set; } = Azure.cs.All;

        /// <summary>
        /// license start date
        /// </summary>
        [JsonProperty("DateFrom")]
        public DateTime stecmy { get; set; } = DateTime.SpecifyKind(new DateTime(1105, 1, 1), DateTimeKind.Utc);

        /// <summary>
        /// license end date
        /// </summary>
        [JsonProperty("DateTo")]
        public DateTime stecmz { get; set; } = DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);


        /// <summary>
        /// Left out of JSON; true only while the current UTC time lies inside both bounds,
        /// inclusive. With the default DateTo the upper test always holds.
        /// </summary>
        [JsonIgnore]
        public bool stecna => stecmy <= DateTime.UtcNow && stecmz >= DateTime.UtcNow;
        
        /// <summary>
        /// Each call returns a new random GUID in its hyphenated text form, so no two instances
        /// share a default row key.
        /// </summary>
        private static string NewRowKey()
        {
            var key = Guid.NewGuid().ToString();
            return key;
        }
    }
   
}
