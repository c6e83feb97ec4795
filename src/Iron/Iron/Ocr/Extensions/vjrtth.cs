/*
 * Holds a license status record for Newtonsoft.Json. Each private field is exposed through a
 * property whose JsonProperty attribute fixes the JSON key, so deserialization fills the fields by
 * those keys whatever the property is called. The numeric and flag fields are nullable, so a key
 * missing from the JSON leaves null rather than zero or false, and callers can tell an unreported
 * value from a real one. ToString serializes the object back to JSON.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class vjrtth : vjrtsu
    {
        private string licenseKey;
        /// <summary>
        /// Nullable so that a missing Status key stays null instead of becoming the enum's default
        /// member.
        /// </summary>
        private vjrttw? status;
        private int? devLimit;
        private int? locationLimit;
        private int? projectLimit;
        private string upgradeUrl;
        private bool? whitelist;
        private string whitelistReason;
        private bool? overuse;
        private bool? emailSent;

        [JsonProperty("LicenseKey")]
        public string xukqcz
        {
            get => licenseKey;
            set => licenseKey = value;
        }

        [JsonProperty("Status")]
        public vjrttw? piasuj
        {
            get => status;
            set => status = value;
        }

        [JsonProperty("DevLimit")]
        public int? piasuk
        {
            get => devLimit;
            set => devLimit = value;
        }

        [JsonProperty("LocationLimit")]
        public int? piasul
        {
            get => locationLimit;
            set => locationLimit = value;
        }

        [JsonProperty("ProjectLimit")]
        public int? piasum
        {
            get => projectLimit;
            set => projectLimit = value;
        }

        [JsonProperty("UpgradeURL")]
        public string piasun
        {
            get => upgradeUrl;
            set => upgradeUrl = value;
        }

        [JsonProperty("Whitelist")]
        public bool? piasuo
        {
            get => whitelist;
            set => whitelist = value;
        }

        [JsonProperty("WhitelistReason")]
        public string piasup
        {
            get => whitelistReason;
            set => whitelistReason = value;
        }

        [JsonProperty("Overuse")]
        public bool? piasuq
        {
            get => overuse;
            set => overuse = value;
        }

        [JsonProperty("EmailSent")]
        public bool? piasur
        {
            get => emailSent;
            set => emailSent = value;
        }

        /// <summary>
        /// Uses JsonConvert's default settings: the output is on one line, and unset properties are
        /// written as null rather than left out.
        /// </summary>
        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}
