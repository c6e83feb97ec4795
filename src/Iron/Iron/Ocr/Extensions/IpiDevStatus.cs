/*
 * Caches one status response, "T" or "F", for a machine and project pair, stored under a file name
 * built from MachineId and ProjectId. GetCachedDevStatus rebuilds that same name from a machine
 * code to load the entry. A "T" entry expires by the base rule and an "F" entry 300 seconds after
 * creation. Only a "T" entry with a matching hash passes IsFormatValid.
 */
using System;
using EvtaLiaware.Logger;
using EvtaLiaware.Shared;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [IronFileManagerAttribute("DevStatus")]
    [TypeOperationsVariant(false)]
    internal class IpiDevStatus : IpiEncryptedBaseFile<IpiDevStatus>
    {
        private static readonly int LocationCacheSeconds = 300;
        public static readonly string RESPONSE_TRUE = "T";
        public static readonly string RESPONSE_FALSE = "F";

        private string _MachineId;
        private string _ProjectId;
        private string _Location;
        private string _Response;

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get
            {
                return _MachineId;
            }
            set
            {
                _MachineId = value;
            }
        }

        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get
            {
                return _ProjectId;
            }
            set
            {
                _ProjectId = value;
            }
        }

        [JsonProperty("Location")]
        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
            }
        }

        [JsonProperty("Response")]
        public string Response
        {
            get
            {
                return _Response;
            }
            set
            {
                _Response = value;
            }
        }

        [JsonIgnore]
        public override string FileRelFilePathName
        {
            get
            {
                // Must match the key built in GetCachedDevStatus; the constructor fills ProjectId
                // from LocationKey, so both give MachineId + "_" + LocationKey.
                return MachineId + "_" + ProjectId;
            }
        }

        [JsonIgnore]
        public override bool IsExpired
        {
            get
            {
                // An entry with no creation time counts as expired.
                if (_CreationDateTime == null)
                    return true;

                if (Response != null)
                {
                    if (Response == RESPONSE_TRUE)
                        return BaseIsExpired;

                    // Any response other than "T" or "F" expires at once, while a null response
                    // falls through to the same 300-second window as "F".
                    if (Response != RESPONSE_FALSE)
                        return true;
                }

                DateTime now = DateTime.UtcNow;
                // An entry created at 12:00:00 is expired only once the current time is past
                // 12:05:00.
                DateTime expiryDateTime = _CreationDateTime.Value.AddSeconds(LocationCacheSeconds);
                return expiryDateTime < now;
            }
        }

        [JsonIgnore]
        public override bool IsFormatValid
        {
            get
            {
                if (String.IsNullOrEmpty(productId)
                    || String.IsNullOrEmpty(Response)
                    || String.IsNullOrEmpty(machineId)
                    || ServerTimeStamp == null || String.IsNullOrEmpty(_Hash))
                    return false;

                // A stored "F" entry with an intact hash still reports false, so this is true only
                // for positive responses.
                if (_Hash == CalculateHash())
                    return Response == RESPONSE_TRUE;

                return false;
            }
        }

        public IpiDevStatus()
        {

        }

        public IpiDevStatus(IpiMachineCode machinecode, bool valid, string _productId, DateTime _servertimestamp, string location = null)
        {
            // Two ids are kept: the base machineId takes IpdMachineKey, while MachineId takes the
            // machine code's MachineId and, together with ProjectId, forms the file name.
            machineId = machinecode.IpdMachineKey;
            MachineId = machinecode.MachineId;
            ProjectId = machinecode.LocationKey;
            // A null location argument falls back to the machine code's own Location.
            var _loc = location;
            if(location == null)
            {
                _loc = machinecode.Location;
            }
            Location = _loc;
            Response = valid ? RESPONSE_TRUE : RESPONSE_FALSE;
            productId = _productId;
            ServerTimeStamp = _servertimestamp;
            _Hash = CalculateHash();
        }

        public override string CalculateHash()
        {
            // The labels are fixed text. The hashed values, in order, are machineId, Response,
            // productId, MachineId, ProjectId, ServerTimeStamp and _CreationDateTime, so Location
            // is not covered by the hash.
            string plainText = string.Format("MachineId: {0}, Response: {1}, productId: {2}, Location: {3}, ProjectId: {4}, ServerTimeStamp: {5},_Hash: {6}", machineId, Response, productId, MachineId, ProjectId, ServerTimeStamp, _CreationDateTime);
            return IpoObfuscation.CalculateHashString(plainText);
        }

        internal static IpiDevStatus GetCachedDevStatus(string cacheName, IpiMachineCode machinecode)
        {
            return IpiEncryptedBaseFile<IpiDevStatus>.RetrieveSingleData(cacheName, machinecode.MachineId + "_" + machinecode.LocationKey);
        }
    }
}
