/*
 * Builds license-check requests in one of two ways. ebrqcl fills one from the local environment:
 * machine and project IDs from vjrtsr, and the development flag from vjrtta. ebrqcm rebuilds one
 * from delimited text. ebrqcn writes the fields out as concatenated text. ToString gives indented
 * JSON. exmckk derives a shortened key from xukqcz, using vjrttm's classification to choose how.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class vjrttk : vjrtsu
    {
        private string licenseKey;
        private bool onlyValidate;
        private bool getSubStatus;
        private string machineId;
        private string projectId;
        private string location;
        private bool? developmentEnvironmentDetected;
        private DateTime? buildTime;

        [JsonProperty("LicenseKey")]
        public string xukqcz
        {
            get => licenseKey;
            set => licenseKey = value;
        }

        [JsonProperty("OnlyValidate")]
        public bool exmcki
        {
            get => onlyValidate;
            set => onlyValidate = value;
        }

        [JsonProperty("GetSubStatus")]
        public bool exmckj
        {
            get => getSubStatus;
            set => getSubStatus = value;
        }

        /// <summary>
        /// Has no JsonProperty and no setter. ToString writes it under its own property name, and
        /// deserialization ignores it. For keys that vjrttm classifies as uftjuk, it uses the
        /// parsed key's thmuxr. For other keys, it returns the text before the first separator,
        /// unchanged.
        /// </summary>
        public string exmckk
        {
            get
            {
                if (xukqcz == null)
                    return "";
                if (vjrttm.tkxdfd(xukqcz) == vjrttl.uftjuk)
                {
                    if (!vjrttp.xcglyy(xukqcz, out var parsedKey))
                        return xukqcz.Split((char)vjruap.xybvfi(23))[0].Trim().ToUpperInvariant();
                    return parsedKey.thmuxr;
                }
                return xukqcz.Split((char)vjruap.xybvfi(18))[0];
            }
        }

        [JsonProperty("MachineId")]
        public string exmckl
        {
            get => machineId;
            set => machineId = value;
        }

        [JsonProperty("ProjectId")]
        public string exmckm
        {
            get => projectId;
            set => projectId = value;
        }

        [JsonProperty("Location")]
        public string exmckn
        {
            get => location;
            set => location = value;
        }

        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? exmcko
        {
            get => developmentEnvironmentDetected;
            set => developmentEnvironmentDetected = value;
        }

        [JsonProperty("BuildTime")]
        public DateTime? exmckp
        {
            get => buildTime;
            set => buildTime = value;
        }

        /// <summary>
        /// exmcki and exmckj stay false. A null location or build time is kept as null.
        /// </summary>
        public static vjrttk ebrqcl<T>(string key, string requestLocation = null, DateTime? requestBuildTime = null) => new vjrttk
        {
            xukqcz = key,
            exmckl = vjrtsr.lpojgk(),
            exmckm = vjrtsr.lpojgm(),
            exmckn = requestLocation,
            exmckp = requestBuildTime,
            exmcko = vjrtta.dwfjug()
        };

        /// <summary>
        /// An entry with an unknown name is ignored. If a name repeats, the later value overwrites
        /// the earlier one. exmcki is never set here.
        /// </summary>
        public static vjrttk ebrqcm(string text)
        {
            var request = new vjrttk();
            var entries = text.TrimStart((char)vjruap.xybvfi(159)).Split((char)vjruap.xybvfi(144));
            foreach (var entry in entries)
            {
                var parts = entry.Split((char)vjruap.xybvfi(147));
                // Drops any entry that does not split into exactly vjruap.xybvfi(4) parts,
                // including entries with an extra separator in the value.
                if (parts.Length != vjruap.xybvfi(4))
                    continue;
                var name = parts[0];
                var value = parts.Length < vjruap.xybvfi(4) ? "" : parts[vjruap.xybvfi(1)];
                if (name == null)
                    continue;

                if (name == vjruao.xybvff(65301))
                {
                    request.exmckn = value;
                }
                else if (name == vjruao.xybvff(65311))
                {
                    // An unparseable time leaves exmckp null instead of throwing.
                    if (DateTime.TryParse(value, out var parsedTime))
                        request.exmckp = parsedTime;
                }
                else if (name == vjruao.xybvff(65259))
                {
                    request.exmckl = value;
                }
                else if (name == vjruao.xybvff(65249))
                {
                    request.exmckm = value;
                }
                else if (name == vjruao.xybvff(65219))
                {
                    request.xukqcz = value;
                }
                else if (name == vjruao.xybvff(65278))
                {
                    // Presence of the name alone sets the flag; its value is ignored.
                    request.exmckj = true;
                }
                else if (name == vjruao.xybvff(65282))
                {
                    // bool.Parse throws FormatException on anything but "true" or "false"
                    // (case-insensitive, surrounding whitespace allowed), so one bad value aborts
                    // the whole parse.
                    request.exmcko = bool.Parse(value);
                }
            }

            return request;
        }

        /// <summary>
        /// Null fields become empty text because of string concatenation. A null exmckp gives null
        /// through ?. and so adds nothing. A null exmcko formats as empty. exmcki and exmckj are
        /// not written.
        /// </summary>
        public string ebrqcn() =>
            vjruao.xybvff(65325) + xukqcz + vjruao.xybvff(65369) + exmckl + vjruao.xybvff(65365) + exmckm +
            vjruao.xybvff(65345) + exmckn + vjruao.xybvff(65428) +
            exmckp?.ToString(vjruao.xybvff(65452)) +
            string.Format(vjruao.xybvff(65447), exmcko);

        /// <summary>
        /// Indented, unlike the other request types, and includes exmckk under its property name.
        /// </summary>
        public override string ToString() => JsonConvert.SerializeObject(this, Formatting.Indented);
    }
}
