/*
 * Gathers the data sent to validate a license (key, machine, project, location and a
 * development-environment flag) and converts it between forms. Create fills it from
 * CompilationUtility and DllCodeInspection. EncodeToString and DecodeFrom convert it to and from a
 * '!'-prefixed, comma-separated key@value text, and ToString gives indented JSON.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class ValidateRequestModel : IEncryptable
    {
        public ValidateRequestModel() { }

        private string licenseKey;

        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }

        private bool onlyValidate;

        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate
        {
            get { return onlyValidate; }
            set { onlyValidate = value; }
        }

        private bool _GetSubStatus;

        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus
        {
            get { return _GetSubStatus; }
            set { _GetSubStatus = value; }
        }

        public string VendorId
        {
            get
            {
                // A null key yields "". Otherwise the vendor ID is the text before the first '-':
                // "AB12-CD34-EF56" gives "AB12", and a key with no '-' is returned whole.
                if (LicenseKey != default)
                {
                    return LicenseKey.Split('-')[0];
                }
                return "";
            }
        }

        private string machineId;
        /// <summary>
        /// Identify unique computers
        /// </summary>
        [JsonProperty("MachineId")]
        public string MachineId
        {
            get { return machineId; }
            set { machineId = value; }
        }

        private string projectId;
        /// <summary>
        /// Identify unique projects
        /// </summary>
        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        private string location;

        [JsonProperty("Location")]
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        private bool? _DevelopmentEnvironmentDetected;
        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected
        {
            get { return _DevelopmentEnvironmentDetected; }
            set { _DevelopmentEnvironmentDetected = value; }
        }

        /// <summary>
        /// Only LicenseKey and Location come from the arguments. The other three values are fetched
        /// again on every call, and GetSubStatus and OnlyValidate stay false.
        /// </summary>
        public static ValidateRequestModel Create<T>(string licenseKey, string projectLocation = null
)
        {
            return new ValidateRequestModel
            {
                LicenseKey = licenseKey,
                MachineId = CompilationUtility.GetMachineId(),
                ProjectId = CompilationUtility.GetProjectId(),
                Location = projectLocation,
                DevelopmentEnvironmentDetected = DllCodeInspection.IsDeveloperEnvironment()
            };
        }

        public static ValidateRequestModel DecodeFrom(string verificationData)
        {
            ValidateRequestModel vrm = new ValidateRequestModel();
            // All leading '!' characters are removed before the text is split on ','; a null
            // argument throws.
            foreach (string part in verificationData.TrimStart('!').Split(',')) //Remove delimiters
            {
                string[] v = part.Split('@');
                // Only parts that split into exactly three pieces are read, with the middle piece
                // as the value. "machineId@abc@" gives MachineId "abc", but "machineId@abc" has
                // two pieces and is skipped. A value that itself contains ',' or '@' is split
                // apart.
                if (v.Length == 3)
                {
                    string var = v[0];
                    string val = (v.Length < 3) ? "" : v[1];
                    switch (var)
                    {
                        case "licenseKey":
                            vrm.LicenseKey = val;
                            break;
                        case "getSubStatus":
                            // Only the exact text "1" sets true; anything else, including "true",
                            // gives false.
                            vrm.GetSubStatus = val == "1" ? true : false;
                            break;
                        case "machineId":
                            vrm.MachineId = val;
                            break;
                        case "projectId":
                            vrm.ProjectId = val;
                            break;
                        case "location":
                            vrm.Location = val;
                            break;
                        case "devEnvDetected":
                            // bool.Parse accepts "True" or "False" in any case and throws
                            // FormatException on any other text, including an empty value.
                            vrm.DevelopmentEnvironmentDetected = bool.Parse(val);
                            break;
                        // Unknown keys are ignored, and a key that appears twice keeps its last
                        // value.
                        default:
                            break;
                    }
                }
            }

            return vrm;
        }

        public string EncodeToString()
        {
            // string.Concat treats null strings as empty, and a null flag formats as "". For
            // example, key K, machine M, project P, location L and flag true give
            // "!licenseKey@K,machineId@M,projectId@P,location@L,devEnvDetected@True". GetSubStatus
            // and OnlyValidate are not written.
            string[] parts = new string[]
            {
                "!licenseKey@", LicenseKey, ",",
                "machineId@", MachineId, ",",
                "projectId@", ProjectId, ","  ,
                "location@", Location, ","  ,
                "devEnvDetected@", string.Format("{0}", DevelopmentEnvironmentDetected)  ,
            };
            return string.Concat(parts);
        }
        public override string ToString()
        {
            // The read-only VendorId is included too, under its own name, because it has no
            // JsonIgnore attribute.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
