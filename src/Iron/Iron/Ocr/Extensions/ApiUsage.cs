/*
 * Holds a list of vjrtuc usage entries along with fields from vjrtum<ApiUsage>, and seals them
 * with a check value. The constructor fills knqgeo, knqgep and the list, then stores vhnoeu's
 * result in knqges. Later, uccwqv recomputes vhnoeu and compares it with knqges, so a change to
 * any field that feeds the string makes the entry invalid.
 */
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    [vjrtun("ApiUsage")]
    [vjrtuo(true)]
    internal class ApiUsage : vjrtum<ApiUsage>
    {
        [Newtonsoft.Json.JsonProperty("ApiUsageDataList")]
        public List<vjrtuc> ApiUsageDataList { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public override bool uccwqv
        {
            get
            {
                // Returns false when knqgeo, knqgep or knqges is null or empty, or when the list
                // is null or empty, so an entry with no usage rows never counts as valid.
                if (!string.IsNullOrEmpty(this.knqgeo)
                    && !string.IsNullOrEmpty(this.knqgep)
                    && this.ApiUsageDataList != null
                    && this.ApiUsageDataList.Count > 0
                    && !string.IsNullOrEmpty(this.knqges))
                {
                    return this.knqges == this.vhnoeu();
                }

                return false;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public override string uccwqw
        {
            get;
            set;
        } = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffffff");

        public ApiUsage() { }

        public ApiUsage(string licenseKey, string machineId, List<vjrtuc> apiUsageDataList)
        {
            this.uccwqw = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffff");
            this.knqgeo = licenseKey;
            this.knqgep = machineId;
            this.ApiUsageDataList = apiUsageDataList;
            // This must come last because vhnoeu reads the fields assigned above; computing it
            // earlier would store a value that uccwqv later finds mismatched.
            this.knqges = this.vhnoeu();
        }

        public override string vhnoeu()
        {
            var infoToHash = new System.Text.StringBuilder();
            // A null list is skipped, so only the four trailing fields feed the string. Entries
            // add jovcvr then jovcvs in list order, so reordering the list changes the result.
            if (this.ApiUsageDataList != null)
            {
                foreach (var apiUsage in this.ApiUsageDataList)
                {
                    infoToHash.Append(apiUsage.jovcvr);
                    infoToHash.Append(apiUsage.jovcvs);
                }
            }

            infoToHash.Append(this.knqgeo);
            infoToHash.Append(this.knqgeq);
            infoToHash.Append(this.knqger);
            infoToHash.Append(this.knqgep);

            return vjrtst.ehmcdy(infoToHash.ToString());
        }
    }
}
