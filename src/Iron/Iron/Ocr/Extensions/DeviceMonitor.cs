/*
 * Holds a cached device check result for one machine and project pair, with the license key,
 * status, description and access time sealed by a StringHasher signature. The full constructor
 * fills every field and signs last. LoadCached restores an instance from cached text, keyed by the
 * same machine and project string that SerializedData yields. IsExpired decides when a recheck is
 * due, and HasEnoughData accepts only an unaltered, successful record.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Iron.Ocr.Extensions
{
    [MonitorKey("DevStatus")]
    [MonitorFlag(false)]
    internal class DeviceMonitor : AHospitaltType<DeviceMonitor>
    {
        public static readonly string StatusOK = "0";
        public static readonly string StatusNG = "1";
        private static readonly int _ValidationTime = 24 * 60 * 60;  // 24 h

        private string _machineId;
        private string _projectId;
        private string _status;

        /// <summary>
        /// Machine ID
        /// </summary>
        [JsonProperty("MachineId")]
        public string MachineId { get => _machineId; set => _machineId = value; }

        /// <summary>
        /// Project ID
        /// </summary>
        [JsonProperty("ProjectId")]
        public string ProjectId { get => _projectId; set => _projectId = value; }

        [JsonProperty("Response")]
        public string Status { get => _status; set => _status = value; }

        [JsonIgnore]
        public override string SerializedData => MachineId + " " + ProjectId;

        [JsonIgnore]
        public override bool IsExpired
        {
            get
            {
                if (!LastCheckedTime.HasValue)
                    return true;

                // A status other than OK or NG counts as expired at once, while OK defers to the
                // cache timer of the base type.
                if (Status != null && Status != StatusNG)
                    return Status == StatusOK ? IsCacheTimeExpired : true;

                // Reached for an NG or null status: the record expires once a full day (86400
                // seconds) has passed since the last check, so a check 10 hours ago is still valid
                // and one 25 hours ago is not.
                return LastCheckedTime.Value.AddSeconds(_ValidationTime) < DateTime.UtcNow;
            }
        }

        [JsonIgnore]
        public override bool HasEnoughData
        {
            get
            {

                // Recomputing the signature rejects any record whose signed fields changed after
                // signing, and an NG record never qualifies even when intact.
                return !(string.IsNullOrEmpty(AccessCode) || string.IsNullOrEmpty(Status) || string.IsNullOrEmpty(Description) ||
                    !LastAccessTime.HasValue || string.IsNullOrEmpty(Signature) || Signature != GetSignature() ||
                    Status != StatusOK);
            }
        }

        public DeviceMonitor()
        {
            // Do nothing
        }

        // Constructor
        public DeviceMonitor(DeviceData deviceData, bool isOK, string description, DateTime currentAccessTime)
        {
            AccessCode = deviceData.LicenseKey;
            MachineId = deviceData.MachineId;
            ProjectId = deviceData.ProjectId;
            Status = isOK ? StatusOK : StatusNG;
            Description = description;
            LastAccessTime = currentAccessTime;
            // Signed last, because GetSignature reads every field set above.
            Signature = GetSignature();
        }

        /// <summary>
        /// Signing without "Signature" property ( a member of the hash target list.)
        /// </summary>
        /// <returns></returns>
        public override string GetSignature()
        {
            // Only AccessCode, Status, Description, MachineId, ProjectId and LastAccessTime enter
            // the hash, joined by spaces.
            string dataForHash = string.Format("{0} {1} {2} {3} {4} {5}",
                AccessCode, Status, Description, MachineId, ProjectId, LastAccessTime, LastCheckedTime);

            return StringHasher.GetHashString(dataForHash);
        }

        internal static DeviceMonitor LoadCached(string cachedText, DeviceData deviceData)
        {
            return AHospitaltType<DeviceMonitor>.Load(cachedText, deviceData.MachineId + " " + deviceData.ProjectId);
        }

    } // End DeviceMonitor Class
}
