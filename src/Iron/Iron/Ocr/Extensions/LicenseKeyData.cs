/*
 * Holds a license API response extended with key text, a message, a validity window and block
 * settings, each bound by JsonProperty to the JSON field of the same name for Newtonsoft
 * deserialization.
 */
using Iron.Ocr;
using EvtaLiaware.Licenses.Common.Data;
using Newtonsoft.Json;
using System.Security.AccessControl;
using System.Security.Principal;
using System;
using System.Security.Cryptography;

namespace Iron.Ocr.Extensions
{
    internal class LicenseKeyData : LicenseApiResponse
    {
        [JsonProperty("LicenseKey")]
        public string? LicenseKey { get; set; }
        
        [JsonProperty("Message")]
        public string? Message { get; set; }
        
        [JsonProperty("DateFrom")]
        public DateTime? DateFrom { get; set; }
        
        [JsonProperty("DateTo")]
        public DateTime? DateTo { get; set; }
        
        /// <summary>
        /// Starts as true, so a response that lacks this field deserializes with true and only an
        /// explicit false clears it.
        /// </summary>
        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList { get; set; } = true;
        
        [JsonProperty("BlockType")]
        public BlockType BlockType { get; set; }
    }
}
