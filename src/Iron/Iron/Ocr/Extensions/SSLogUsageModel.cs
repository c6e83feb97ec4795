/*
 * Holds a signed batch of API usage records for one access code and description, tagged with the
 * local date it was built. The constructor fills the fields and signs last. HasEnoughData later
 * accepts the batch only if it is non-empty and its signature still matches a fresh GetSignature.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;

namespace Iron.Ocr.Extensions
{
    [MonitorKey("ApiUsage")]
    [MonitorFlag(true)]
    internal class SSLogUsageModel : AHospitaltType<SSLogUsageModel>
    {
        private List<ApiUsageData> _apiUsageDataList;

        /// <summary>
        /// Usage log data (e.g. API usage(function, call date)).
        /// </summary>
        [JsonPropertyName("ApiUsageDataList")]
        public List<ApiUsageData> ApiUsageDataList
        {
            get => _apiUsageDataList;
            set => _apiUsageDataList = value;
        }

        [JsonIgnore]
        // Check if the model has enough usage data.
        public override bool HasEnoughData
        {
            get
            {
                // A null list also fails here, because a null Count compared with 0 is false.
                if (AccessCode != null && AccessCode != "" &&
                    Description != null && Description != "" &&
                    ApiUsageDataList?.Count > 0 && Signature != null && Signature == GetSignature())
                {
                    return true;
                }

                return false;
            }
        }

        // Serialized data
        private string _jsonText = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>
        /// SerializedData is the local date as yyyy-MM-dd, set when the object is created and
        /// replaceable through the setter.
        /// </summary>
        [JsonIgnore]
        public override string SerializedData
        {
            get => _jsonText;
            set
            {
                _jsonText = value;
            }
        }

        public override string GetSignature()
        {
            StringBuilder stringBuilder = new();

            // API usage data
            if (ApiUsageDataList is not null)
            {
                // Items are concatenated in list order with no separator, so reordering the list
                // changes the signature; e.g. (Read, 1) then (Ocr, 2) contributes Read1Ocr2.
                foreach (ApiUsageData item in ApiUsageDataList)
                {
                    stringBuilder.Append(item.FuncName);
                    stringBuilder.Append(item.CallDataStr);
                }
            }

            // Null values append nothing rather than failing.
            stringBuilder.Append(AccessCode);
            stringBuilder.Append(Description);
            stringBuilder.Append(LastAccessTime);
            stringBuilder.Append(LastCheckedTime);

            return StringHasher.GetHashString(stringBuilder.ToString());
        }

        public SSLogUsageModel()
        {
            // Do nothing
        }

        // Constructor
        public SSLogUsageModel(string accessCode, string description, List<ApiUsageData> apiUsageDataList)
        {
            _jsonText = DateTime.Now.ToString("yyyy-MM-dd");
            AccessCode = accessCode;
            Description = description;
            ApiUsageDataList = apiUsageDataList;

            // Signed after all fields are set, because GetSignature reads them.
            Signature = GetSignature();
        }
    } // End SSLogUsageModel
}
