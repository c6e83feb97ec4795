/*
 * Reads a JSON array of per-license status entries, each with a key, its machines and its
 * developer, project and location limits. FromSubstatusJson is the entry point.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal class ValidateSubStatusResponseModel
    {
        public ValidateSubStatusResponseModel() { }

        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("Machines")]
        public List<addnewmachineResModel> machines { get; set; } = new List<addnewmachineResModel>();

        [JsonProperty(PropertyName = "DevLimit")]
        public int DeveloperLimit { get; set; } = 0;

        [JsonProperty(PropertyName = "ProjectLimit")]
        public int ProjectLimit { get; set; } = 0;

        [JsonProperty(PropertyName = "LocationLimit")]
        public int LocationLimit { get; set; } = 0;

        public static List<ValidateSubStatusResponseModel> FromSubstatusJson(string json)
        {
            return JsonConvert.DeserializeObject<List<ValidateSubStatusResponseModel>>(json);
        }

    }
}
