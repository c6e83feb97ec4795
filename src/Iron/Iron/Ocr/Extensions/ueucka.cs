/*
 * Holds a license key, a message, an optional date range and a flag, each mapped to a named JSON
 * field by Newtonsoft.Json attributes.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class ueucka : ueucjv
    {
        private string licenseKey;

        private string message;

        /// <summary>
        /// Nullable, so a missing or null JSON value leaves the date unset rather than at
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? dateFrom;

        private DateTime? dateTo;

        private bool internalBlockList;

        [JsonProperty("LicenseKey")]
        public string sutmgm
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }

        [JsonProperty("Message")]
        public string nlcjgn
        {
            get { return message; }
            set { message = value; }
        }

        [JsonProperty("DateFrom")]
        public DateTime? nlcjgo
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }

        [JsonProperty("DateTo")]
        public DateTime? nlcjgp
        {
            get { return dateTo; }
            set { dateTo = value; }
        }

        [JsonProperty("InternalBlockList")]
        public bool nlcjgq
        {
            get { return internalBlockList; }
            set { internalBlockList = value; }
        }

        /// <summary>
        /// Newtonsoft.Json runs this constructor before setting the properties found in the JSON,
        /// so a payload without InternalBlockList leaves the flag true.
        /// </summary>
        public ueucka()
        {
            internalBlockList = true;
        }
    }
}
