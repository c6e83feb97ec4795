/*
 * Holds a list of xxbqdn usage items together with the inherited bntpyb and bntpyc strings, and
 * seals them by storing xioeno's result in bntpyf. xioeno joins each item's rjobtk and rjobtl
 * values with bntpyb, bntpyc, bntpyd and bntpye, then passes the text through xxbqcj.eqpkse.
 * yonsrx recomputes that value and accepts the record only when it still matches, both strings are
 * non-empty and the list has at least one item.
 */
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using System;

namespace Iron.Ocr.Extensions
{
    [xxbqdv("ApiUsage")]
    [xxbqdw(true)]
    class ApiUsage : xxbqdu<ApiUsage>
    {
        [JsonProperty("ApiUsageDataList")]
        public List<xxbqdn> ApiUsageDataList
        {
            get
            {
                return apiUsageDataList;
            }
            set
            {
                apiUsageDataList = value;
            }
        }
        /// <summary>
        /// The default key is the local time in the current culture's general pattern. The full
        /// constructor replaces it with the round-trip "o" pattern.
        /// </summary>
        private string key = DateTime.Now.ToString("G");
        private List<xxbqdn> apiUsageDataList;
        [JsonIgnore]
        public override bool yonsrx
        {
            get
            {
                return !string.IsNullOrEmpty(bntpyb) && !string.IsNullOrEmpty(bntpyc) && (ApiUsageDataList?.Count > 0) && !string.IsNullOrEmpty(bntpyf) && 
                    bntpyf == xioeno();
            }
        }

        [JsonIgnore]
        public override string yonsry
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }

        public ApiUsage() { }

        public ApiUsage(string clientIp, string additionalData, List<xxbqdn> usageData)
        {
            key = DateTime.Now.ToString("o");
            bntpyb = clientIp;
            bntpyc = additionalData;
            ApiUsageDataList = usageData;
            // This must come after every assignment above, because xioeno reads those fields.
            // Computing it earlier would seal stale values, and yonsrx would then reject the
            // record.
            bntpyf = xioeno();
        }

        public override string xioeno()
        {
            var builder = new StringBuilder();
            // A null list adds nothing to the text instead of throwing. yonsrx still rejects such
            // a record, because it needs Count > 0.
            if (ApiUsageDataList != null)
            {
                foreach (var item in ApiUsageDataList)
                {
                    builder.Append(item.rjobtk).Append(item.rjobtl);
                }
            }
            builder.Append(bntpyb);
            builder.Append(bntpyc);
            // bntpyd and bntpye are never assigned in this class, yet they still enter the sealed
            // text. Changing either one after construction makes yonsrx fail.
            builder.Append(bntpyd);
            builder.Append(bntpye);

            return xxbqcj.eqpkse(builder.ToString());
        }
    }
}
