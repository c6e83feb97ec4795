/*
 * Builds and checks a signed record of API usage. The constructor stores a key, a key version and
 * a list of xjiroq activities, then stores a traibq hash of them in omnqqg. vinhkx accepts the
 * record only while a recomputed hash still equals omnqqg, so changing any field after
 * construction makes it fail until omnqqg is recomputed.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Text;

namespace Iron.Ocr.Extensions
{
    [xjirov("ApiUsage")]
    [xjirow(true)]
    internal class xjirns : xjirou<xjirns>
    {
        private List<xjiroq> usageDataList;

        [ceh("ApiUsageDataList")]
        public List<xjiroq> lduqtx
        {
            get { return usageDataList; }
            set { usageDataList = value; }
        }

        [cec]
        public override bool vinhkx
        {
            // Besides the hash match, this needs a non-empty key and version and an activity list
            // longer than the xjirwm threshold. A null list fails before Count is read.
            get { return !string.IsNullOrEmpty(omnqqc) && !string.IsNullOrEmpty(omnqqd) && lduqtx != null && lduqtx.Count > xjirwm.pdciqk(0) && omnqqg != null && omnqqg == traibq(); }
        }

        private string timeStamp = DateTime.Now.ToString(xjirwl.pdciqh(46945));

        [cec]
        public override string sqaqlp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        public override string traibq()
        {
            var stringBuilder = new StringBuilder();

            if (lduqtx != null)
            {
                // Each activity adds two values in list order, so reordering the list changes the
                // hash.
                foreach (var apiData in lduqtx)
                {
                    stringBuilder.Append(apiData.kocfte);
                    stringBuilder.Append(apiData.kocftf);
                }
            }

            stringBuilder.Append(omnqqc);
            stringBuilder.Append(omnqqd);
            // Boxing sends these through Append(object), which appends nothing for a null value
            // instead of throwing.
            stringBuilder.Append((object)omnqqe);
            stringBuilder.Append((object)omnqqf);

            return xjirny.eengoa(stringBuilder.ToString());
        }

        public xjirns() { }

        public xjirns(
            string apiKey,
            string keyVersion,
            List<xjiroq> apiActivities)
        {
            timeStamp = DateTime.Now.ToString(xjirwl.pdciqh(46919));

            omnqqc = apiKey;
            omnqqd = keyVersion;
            lduqtx = apiActivities;
            // This must stay last because traibq reads every field assigned above.
            omnqqg = traibq();
        }
    }
}
