/*
 * Stores a list of lnaaxw entries under the "ApiUsage" attribute, together with a check value. The
 * constructor sets dgbqvs, dgbqvt and the list, then saves yieorx() in dgbqvw. pmlmyb later
 * recomputes yieorx() and compares it with the saved value, so any field changed after saving
 * makes the check fail.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Iron.Ocr.Extensions
{
    [lnaaye("ApiUsage")]
    [lnaayf(true)]
    internal class ApiUsage : lnaayd<ApiUsage>
    {
        [JsonProperty("ApiUsageDataList")]
        public List<lnaaxw> ApiUsageDataList { get; set; } = default;

        [JsonIgnore]
        public override bool pmlmyb
        {
            // Every condition must hold. A null list makes the Count comparison null, and that
            // counts as false, just as an empty list does.
            get
            {
                // Verify usage list
                if (!string.IsNullOrEmpty(dgbqvs) && !string.IsNullOrEmpty(dgbqvt) && dgbqvu.HasValue 
                    && ApiUsageDataList?.Count > 0 && !string.IsNullOrEmpty(dgbqvw) && dgbqvw == yieorx())
                {
                    return true;
                }
                return false;
            }
        }

        [JsonIgnore]
        public override string pmlmyd 
        {
            get { return cacheName; } 
            set { cacheName = value; } 
        }

        /// <summary>
        /// Appends mdfmkc and mdfmkd for each entry in list order, then the base fields, and passes
        /// the text to lnaaws.ucqlas. Reordering the list therefore changes the result.
        /// </summary>
        public override string yieorx()
        {
            StringBuilder sb = new StringBuilder();

            if(ApiUsageDataList != null)
            {
                foreach (var se in ApiUsageDataList)
                {
                    sb.Append(se.mdfmkc);
                    sb.Append(se.mdfmkd);
                }
            }
           
            sb.Append(dgbqvs);
            sb.Append(dgbqvt);
            sb.Append(dgbqvu);
            sb.Append(dgbqvv);
            
            return lnaaws.ucqlas(sb.ToString());
        }

        public ApiUsage() { }

        public ApiUsage(string id, string key, List<lnaaxw> apiUsageDataList)
        {
            dgbqvs = id;
            dgbqvt = key;
            ApiUsageDataList = apiUsageDataList;
            dgbqvw = yieorx();
        }

        /// <summary>
        /// The default name comes from the local time at construction, formatted with
        /// lnaaxk.lnatiyd.
        /// </summary>
        private string cacheName = DateTime.Now.ToString(lnaaxk.lnatiyd);
    }
}
