/*
 * A data object that Json.NET fills from a JSON response about a license key. It carries the key,
 * a message, an optional date range, an internal block-list flag and a block type.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class lnaawy : lnaawt
    {
        /// <summary>
        /// Backing fields; each property below reads and writes its field directly, with no checks.
        /// </summary>
        private string qwxeym;
        private string qwxeyn;
        private DateTime? qwxeyo;
        private DateTime? qwxeyp;
        private bool qwxeyq;
        private lnaaxo qwxeyr;

        [JsonProperty("LicenseKey")]
        public string ywoswo
        {
            get { return qwxeym; }
            set { qwxeym = value; }
        }

        [JsonProperty("Message")]
        public string sghliv
        {
            get { return qwxeyn; }
            set { qwxeyn = value; }
        }

        [JsonProperty("DateFrom")]
        public DateTime? sghliw
        {
            get { return qwxeyo; }
            set { qwxeyo = value; }
        }

        [JsonProperty("DateTo")]
        public DateTime? sghlix
        {
            get { return qwxeyp; }
            set { qwxeyp = value; }
        }

        [JsonProperty("InternalBlockList")]
        public bool sghliy
        {
            get { return qwxeyq; }
            set { qwxeyq = value; }
        }

        [JsonProperty("BlockType")]
        public lnaaxo sghliz
        {
            get { return qwxeyr; }
            set { qwxeyr = value; }
        }

        /// <summary>
        /// Json.NET runs this parameterless constructor before setting properties, so
        /// InternalBlockList keeps this default when the JSON omits it.
        /// </summary>
        public lnaawy()
        {
            qwxeyq = lnabdo.iciglu(1) != 0;
        }
    }
}
