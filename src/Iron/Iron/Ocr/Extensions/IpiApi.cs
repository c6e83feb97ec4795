/*
 * Holds a list of API usage records for one machine and product, persisted through the encrypted
 * base file type under the "ApiUsage" attribute. The creating constructor computes _Hash over the
 * usage entries, both ids and the timestamps. IsFormatValid recomputes that hash, so a record is
 * valid only while nothing hashed has changed since it was computed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EvtaLiaware.Logger;
using EvtaLiaware.Shared;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [IronFileManagerAttribute("ApiUsage")]
    [TypeOperationsVariant(true)]
    internal class IpiApi : IpiEncryptedBaseFile<IpiApi>
    {
        private List<IpiApiUsageData> _ApiUsageDataList;

        [JsonProperty("ApiUsageDataList")]
        public List<IpiApiUsageData> ApiUsageDataList
        {
            get
            {
                return _ApiUsageDataList;
            }
            set
            {
                _ApiUsageDataList = value;
            }
        }

        /// <summary>
        /// The default file name is the local time in round-trip "O" format, so the parameterless
        /// constructor keeps this value unless FileRelFilePathName is set later.
        /// </summary>
        private string _FilePathName = DateTime.Now.ToString("O");

        public IpiApi()
        {
        }

        public IpiApi(string _machineId, string _productId, List<IpiApiUsageData> _apiUsageDataList)
        {
            _FilePathName = DateTime.Now.ToString("O");
            productId = _productId;
            machineId = _machineId;
            ApiUsageDataList = _apiUsageDataList;
            // The hash is computed last, after every hashed field is assigned; changing any of
            // them afterwards makes IsFormatValid false until _Hash is recomputed.
            _Hash = CalculateHash();
        }

        [JsonIgnore]
        public override bool IsFormatValid
        {
            get
            {
                if (productId == null || productId == ""
                    || machineId == null || machineId == "")
                    return false;

                // An empty usage list is invalid even when the hash matches.
                if (ApiUsageDataList == null || ApiUsageDataList.Count == 0 || _Hash == null)
                    return false;

                if (_Hash == CalculateHash())
                    return true;

                return false;
            }
        }

        [JsonIgnore]
        public override string FileRelFilePathName
        {
            get
            {
                return _FilePathName;
            }
            set
            {
                _FilePathName = value;
            }
        }

        public override string CalculateHash()
        {
            StringBuilder sb = new StringBuilder();
            if (ApiUsageDataList != null)
            {
                foreach (IpiApiUsageData apidata in ApiUsageDataList)
                {
                    // Entries are hashed in list order, so reordering the list changes the hash.
                    sb.Append(apidata.DateTimeKey);
                    sb.Append(apidata.UsageCount);
                }
            }

            sb.Append(machineId);
            sb.Append(productId);
            sb.Append(ServerTimeStamp);
            sb.Append(_CreationDateTime);
            return IpoObfuscation.CalculateHashString(sb.ToString());
        }
    }
}
