/*
 * Records whether a machine and project pair was marked dev_licensed or dev_unlicensed, keyed by
 * MachineId and ProjectId joined with '||'. The constructor copies fields from a vjrtud, picks the
 * response string and seals the entry by storing vhnoeu's result in knqges. uccwqv later
 * recomputes that value and compares it. Find looks entries up under the same key that uccwqw
 * builds, and ljcftw combines the response with the age of knqger.
 */
using System;

namespace Iron.Ocr.Extensions
{
    [vjrtun("DevStatus")]
    [vjrtuo(false)]
    internal class DevStatus : vjrtum<DevStatus>
    {
        private static readonly int CacheLifetimeSeconds;
        public static readonly string LicensedResponse;
        public static readonly string UnlicensedResponse;

        [Newtonsoft.Json.JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [Newtonsoft.Json.JsonProperty("ProjectId")]
        public string ProjectId { get; set; }

        [Newtonsoft.Json.JsonProperty("Location")]
        public string Location { get; set; }

        [Newtonsoft.Json.JsonProperty("Response")]
        public string Response { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public override string uccwqw
        {
            get { return this.MachineId + "||" + this.ProjectId; }
        }

        [Newtonsoft.Json.JsonIgnore]
        public override bool ljcftw
        {
            get
            {
                // When knqger is null the getter returns true without looking at the response.
                if (this.knqger != null)
                {
                    // Any response other than null or the unlicensed string returns early: the
                    // licensed string defers to knqgew, and any other string returns true.
                    if (this.Response != null
                        && this.Response != UnlicensedResponse)
                    {
                        if (this.Response == LicensedResponse)
                        {
                            return this.knqgew;
                        }

                        return true;
                    }

                    // A null or unlicensed response falls through to an age test against UTC now.
                    // With knqger at 10:00, the result turns true after 10:30, since
                    // CacheLifetimeSeconds is 1800.
                    DateTime? expirationDate = this.knqger?.AddSeconds(CacheLifetimeSeconds);
                    DateTime now = DateTime.UtcNow;

                    if (expirationDate != null)
                    {
                        return expirationDate < now;
                    }

                    return false;
                }

                return true;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public override bool uccwqv
        {
            get
            {
                // The entry is valid only if every listed field is present, the stored knqges
                // matches a fresh vhnoeu, and the response is the licensed string. A correctly
                // sealed unlicensed entry therefore still reports false.
                if (!string.IsNullOrEmpty(this.knqgeo)
                    && !string.IsNullOrEmpty(this.Response)
                    && !string.IsNullOrEmpty(this.knqgep)
                    && this.knqgeq != null
                    && !string.IsNullOrEmpty(this.knqges)
                    && this.knqges == this.vhnoeu())
                {
                    return this.Response == LicensedResponse;
                }

                return false;
            }
        }

        public DevStatus() { }

        public DevStatus(vjrtud projectInfo, bool licensed, string tokenIssuerSignature, DateTime lastUpdated, string location = null)
        {
            this.knqgeo = projectInfo.xukqcz;
            this.MachineId = projectInfo.pweyhy;
            this.ProjectId = projectInfo.pweyia;
            this.Location = location ?? projectInfo.pweyic;
            this.Response = licensed ? LicensedResponse : UnlicensedResponse;
            this.knqgep = tokenIssuerSignature;
            this.knqgeq = lastUpdated;
            this.knqges = this.vhnoeu();
        }

        public override string vhnoeu()
        {
            // Each field sits at a fixed placeholder index in a '||'-separated template, and empty
            // slots keep their positions. Moving a field to another index or slot changes the
            // string, so previously stored knqges values would stop matching.
            object[] values = new object[27];
            values[0] = this.knqgeo;
            values[1] = this.Response;
            values[4] = this.knqgep;
            values[6] = this.MachineId;
            values[8] = this.ProjectId;
            values[14] = this.knqgeq;
            values[12] = this.knqger;

            string infoToHash = string.Format(
                "{0}||{1}||{4}||||{6}||{8}||||||||{12}||{14}||||",
                values);

            return vjrtst.ehmcdy(infoToHash);
        }

        internal static DevStatus Find(string source, vjrtud projectInfo)
        {
            // This key must match uccwqw's MachineId||ProjectId form, or saved entries will not be
            // found.
            return vjrtum<DevStatus>.vhnoec(source, projectInfo.pweyhy + "||" + projectInfo.pweyia);
        }

        static DevStatus()
        {
            CacheLifetimeSeconds = 1800;

            UnlicensedResponse = "dev_unlicensed";

            LicensedResponse = "dev_licensed";
        }
    }
}
