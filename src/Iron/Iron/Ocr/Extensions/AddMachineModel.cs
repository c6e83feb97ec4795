/*
 * Carries a machine ID, license key and project ID as one JSON object whose keys match the
 * property names, and ToString returns that JSON in compact form.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class AddMachineModel : IEncryptable
    {
        public AddMachineModel() { }

        private string _machineId;

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get { return _machineId; }
            set { _machineId = value; }
        }

        private string _licenseKey;

        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }
        /// <summary>
        /// Starts as an empty string, so an unset project ID serializes as "" while an unset
        /// MachineId or LicenseKey serializes as null.
        /// </summary>
        private string _ProjectId = "";

        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get { return _ProjectId; }
            set { _ProjectId = value; }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
