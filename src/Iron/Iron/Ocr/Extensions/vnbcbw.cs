/*
 * Carries one license-check request, serialized to JSON under its JsonProperty names or written
 * out as a query string. odmgkr fills a request from the given key and location plus values taken
 * from vnbcbd and vnbcbm at call time. odmgks rebuilds a request from '|'-separated key=value
 * text.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class vnbcbw : vnbcbg
    {
        /// <summary>
        /// the license key to verify policy for
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string uluoij { get; set; }

        /// <summary>
        /// only validate license and not increment counter
        /// </summary>
        [JsonProperty("OnlyValidate")]
        public bool uluoic { get; set; }

        /// <summary>
        /// return status only without updating tables
        /// </summary>
        [JsonProperty("GetSubStatus")]
        public bool uluoid { get; set; }

        /// <summary>
        /// specific to trial
        /// </summary>
        public string uluoie { get { return uluoij?.Split('-')[0] ?? ""; } }

        /// <summary>
        /// custom value or chipid
        /// </summary>
        [JsonProperty("MachineId")]
        public string uluoif { get; set; }

        [JsonProperty("ProjectId")]
        public string uluoig { get; set; }

        /// <summary>
        /// (Optional) Environment.MachineName
        /// </summary>
        [JsonProperty("Location")]
        public string uluoih { get; set; }

        /// <summary>
        /// (Optional) true/false for dev detection
        /// </summary>
        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? uluoii { get; set; }

        /// <summary>
        /// Each call takes fresh results from vnbcbd.scatlz, vnbcbd.scatmb and vnbcbm.btvkbi, and
        /// leaves both request flags false.
        /// </summary>
        public static vnbcbw odmgkr<g>(string iro, string loc = null)
        {
            return new vnbcbw() { uluoij = iro, uluoif = vnbcbd.scatlz(), uluoig = vnbcbd.scatmb(), uluoih = loc, uluoii = vnbcbm.btvkbi() };
        }

        public static vnbcbw odmgks(string str)
        {
            var result = new vnbcbw();
            // Leading '?' characters are dropped before splitting on '|', so each segment holds
            // one key entry.
            var all = str.TrimStart('?').Split('|');
            foreach (var a in all)
            {
                var q = a.Split('=');
                // A segment is read only if it has exactly four '='-separated parts:
                // "MachineId=abc=x=y" gives key "MachineId" and value "abc", while "MachineId=abc"
                // is skipped.
                if (q.Length != 4)
                    continue;
                var k = q[0];
                // With the length fixed at four by the check above, v is always q[1].
                var v = q.Length < 4 ? "" : q[1];
                if (k == "LicenseKey")
                    result.uluoij = v;
                if (k == "OnlyValidate")
                    result.uluoid = true;
                if (k == "MachineId")
                    result.uluoif = v;
                if (k == "ProjectId")
                    result.uluoig = v;
                if (k == "Location")
                    result.uluoih = v;
                // bool.Parse accepts only "true" or "false", ignoring case and surrounding
                // whitespace; any other value throws FormatException and aborts the whole parse.
                if (k == "DevelopmentEnvironmentDetected")
                    result.uluoii = bool.Parse(v);
            }
            // Keys that never appear keep their defaults: null strings, false flags and a null
            // development flag.
            return result;
        }

        public string odmgkt()
        {
            // Values are joined as they stand, without encoding; null strings add nothing, and the
            // nullable flag renders as "True", "False" or empty.
            return $"?LicenseKey=" + uluoij + "&MachineId=" + uluoif + "&ProjectId=" + uluoig + "&Location=" + uluoih + $"&DevelopmentEnvironmentDetected={uluoii}";
        }

        public override string ToString()
        {
            // uluoie has no attribute, so it is written as a read-only property under its own
            // name.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
