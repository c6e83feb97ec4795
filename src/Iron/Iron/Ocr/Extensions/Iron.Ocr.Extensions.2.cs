/*
 * Defines the JSON-serialized records for machine and telemetry reporting, and the EntityName
 * attribute that tags those classes with a fixed name. DevSeatData.Create takes a snapshot of the
 * runtime, OS and processor, adds identifiers from vjrtsr, and builds one record from them.
 * MachineInformation captures the machine name and OS version in its constructor. TelemetryEvent
 * items collect in a TelemetryBatch, while TelemetryData stores an already serialized events
 * string with its count. That record's partition is derived from the batch timestamp. DevSeatData
 * and MachineInformation render themselves as JSON through ToString.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
namespace Iron.Ocr.Extensions
{
    [EntityName("DevSeatData")]
    class DevSeatData : vjrtub<DevSeatData>
    {
        private int processorCount;
        [JsonProperty(PropertyName = "DotnetVersion")]
        public string DotnetVersion { get => dotnetVersion; set => dotnetVersion = value; }
        [JsonProperty(PropertyName = "OsArchitecture")]
        public string OsArchitecture { get => osArchitecture; set => osArchitecture = value; }
        [JsonProperty(PropertyName = "ProcessorCount")]
        public int ProcessorCount { get => processorCount; set => processorCount = value; }
        [JsonProperty(PropertyName = "ProcessorArchitecture")]
        public string ProcessorArchitecture { get => processorArchitecture; set => processorArchitecture = value; }
        [JsonProperty(PropertyName = "MachineId")]
        public string MachineId { get => machineId; set => machineId = value; }
        [JsonProperty(PropertyName = "IpAddress")]
        public string IpAddress { get => ipAddress; set => ipAddress = value; }
        [JsonProperty(PropertyName = "ProjectId")]
        public string ProjectId { get => projectId; set => projectId = value; }
        [JsonProperty("OsInformation")]
        public string OsInformation { get => osInformation; set => osInformation = value; }
        [JsonProperty("Location")]
        public string Location { get => location; set => location = value; }
        [JsonProperty("TimeZone")]
        public string TimeZone { get => timeZone; set => timeZone = value; }
        [JsonProperty("CustomData")]
        public string CustomData { get => customData; set => customData = value; }
        [JsonProperty("KeyProducts")]
        public string KeyProducts { get => keyProducts; set => keyProducts = value; }
        [JsonProperty("KeyCustomer")]
        public string KeyCustomer { get => keyCustomer; set => keyCustomer = value; }
        [JsonProperty("KeyOrderId")]
        public string KeyOrderId { get => keyOrderId; set => keyOrderId = value; }
        [JsonProperty("KeyLicenseType")]
        public string KeyLicenseType { get => keyLicenseType; set => keyLicenseType = value; }
        [JsonProperty("KeyTypeAndDate")]
        public string KeyTypeAndDate { get => keyTypeAndDate; set => keyTypeAndDate = value; }
        /// <summary>
        /// Every string field starts empty, so a property that Create does not set serializes as ""
        /// rather than null.
        /// </summary>
        private string dotnetVersion = "";
        private string osArchitecture = "";
        private string processorArchitecture = "";
        private string machineId = "";
        private string ipAddress = "";
        private string projectId = "";
        private string osInformation = "";
        private string location = "";
        private string timeZone = "";
        private string customData = "";
        private string keyProducts = "";
        private string keyCustomer = "";
        private string keyOrderId = "";
        private string keyLicenseType = "";
        private string keyTypeAndDate = "";
        
        public DevSeatData() 
        {
        }
        
        /// <summary>
        /// Passes a null location, which Create turns into an empty string.
        /// </summary>
        public static DevSeatData Create(string name, vjrthw assemblyInfo) => Create(name, assemblyInfo, null);

        public static DevSeatData Create(string name, vjrthw assemblyInfo, string location)
        {
            // Reads the framework description, OS and process architecture, and processor count
            // from the running process. It takes MachineId, ProjectId and CustomData from vjrtsr,
            // and the version from the assembly's full name. IpAddress, TimeZone and the five Key
            // fields are not set here and stay empty. The values describe the machine at the
            // moment of the call and are not refreshed later.
            DevSeatData instance = new DevSeatData() { DotnetVersion = RuntimeInformation.FrameworkDescription ?? "", OsArchitecture = RuntimeInformation.OSArchitecture.ToString() ?? "", ProcessorCount = Environment.ProcessorCount, ProcessorArchitecture = RuntimeInformation.ProcessArchitecture.ToString() ?? "", MachineId = vjrtsr.lpojgk(), xukqcz = name, xukqcy = assemblyInfo.wxnspk, xukqcx = new AssemblyName(assemblyInfo.wxnspi.FullName).Version?.ToString() ?? "", OsInformation = GetOsInformation(), ProjectId = vjrtsr.lpojgm(), Location = location ?? "", CustomData = vjrtsr.lpojgl() };
            return instance;
        }

        public override string ToString()
        {
            // Serializes the public properties through Json.NET under their JsonProperty names,
            // using the Formatting value given by vjruap.xybvfi.
            return JsonConvert.SerializeObject(this, (Newtonsoft.Json.Formatting)vjruap.xybvfi(1));
        }

        
        /// <summary>
        /// Builds OS text from vjrthu.ybkskb. A null result falls back to Environment.OSVersion.
        /// Otherwise sigbbj and sigbbl are formatted, and sigbbm is added through a second format
        /// string only when it is non-empty.
        /// </summary>
        private static string GetOsInformation()
        {
            var osInfo = vjrthu.ybkskb();
            if (osInfo == null)
            {
                return Environment.OSVersion.ToString();
            }
            if (!string.IsNullOrEmpty(osInfo.sigbbm))
            {
                return string.Format(vjruao.xybvff(63634), osInfo.sigbbj, osInfo.sigbbl, osInfo.sigbbm);
            }
            else
            {
                return string.Format(vjruao.xybvff(63708), osInfo.sigbbj, osInfo.sigbbl);
            }
        }
    }

    [EntityName("MachineInformation")]
    class MachineInformation
    {
        private string machineName;
        private string osVersion;
        [JsonProperty("MachineName")]
        public string MachineName { get => machineName; set => machineName = value; }
        [JsonProperty("OSVersion")]
        public string OSVersion { get => osVersion; set => osVersion = value; }
        
        /// <summary>
        /// Creates a new MachineInformation instance with current machine details
        /// </summary>
        public MachineInformation()
        {
            // Both values are captured once, when the object is built. A later change on the
            // machine shows only if the setters are called again.
            MachineName = Environment.MachineName;
            OSVersion = Environment.OSVersion.ToString();
        }
        
        public override string ToString()
        {
            // Uses the same Json.NET call and Formatting value as DevSeatData.ToString.
            return JsonConvert.SerializeObject(this, (Newtonsoft.Json.Formatting)vjruap.xybvfi(1));
        }
    }

    // Telemetry data model for JSON encoding
    [EntityName("TelemetryData")]
    class TelemetryData : vjrtub<TelemetryData>
    {
        private DateTime batchTimestamp;
        private int eventCount;
        [JsonProperty(PropertyName = "MachineId")]
        public string MachineId { get => machineId; set => machineId = value; }
        [JsonProperty(PropertyName = "BatchTimestamp")]
        public DateTime BatchTimestamp { get => batchTimestamp; set => batchTimestamp = value; }
        [JsonProperty(PropertyName = "EventsJson")]
        public string EventsJson { get => eventsJson; set => eventsJson = value; }
        [JsonProperty(PropertyName = "EventCount")]
        public int EventCount { get => eventCount; set => eventCount = value; }
        private string machineId = string.Empty;
        private string eventsJson = string.Empty;

        public TelemetryData()
        {
        }

        public TelemetryData(string machineId, DateTime batchTimestamp, string eventsJson, int eventCount, string version)
        {
            // The partition comes from the timestamp passed in, not from the current clock.
            // Batches whose timestamps format to the same text therefore share a partition.
            PartitionKey = batchTimestamp.ToString(vjruao.xybvff(63799));
            MachineId = machineId;
            BatchTimestamp = batchTimestamp;
            EventsJson = eventsJson;
            // The count is stored as given and is not checked against the contents of eventsJson.
            EventCount = eventCount;
            // The version goes into xukqcx, the same member the other records fill with an
            // assembly version.
            xukqcx = version;
        }
    }

    // Telemetry event model for structured JSON
    class TelemetryEvent
    {
        [JsonProperty("event_type")]
        public string EventType { get => eventType; set => eventType = value; }
        [JsonProperty("product")]
        public string Product { get => product; set => product = value; }
        [JsonProperty("properties")]
        public Dictionary<string, object> Properties { get => properties; set => properties = value; }
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }
        /// <summary>
        /// JsonIgnore keeps this estimate out of the serialized event.
        /// </summary>
        [JsonIgnore]
        public int EstimatedSize
        {
            // The estimate is a fixed base amount, plus a per-character charge for EventType and
            // Product. Each property adds a per-character charge on its key and a fixed per-entry
            // amount. Null strings count as zero length. Property values are never measured, so a
            // huge value adds no more than a small one.
            get
            {
                // Estimate size overhead and props size
                int size = vjruap.xybvfi(132) + (EventType?.Length ?? vjruap.xybvfi(0)) * vjruap.xybvfi(4) + (Product?.Length ?? vjruap.xybvfi(0)) * vjruap.xybvfi(4);
                if (Properties != null) { foreach (var property in Properties) size += (property.Key?.Length ?? vjruap.xybvfi(0)) * vjruap.xybvfi(4) + vjruap.xybvfi(32); }
                return size;
            }
        }
        private string eventType = string.Empty;
        private string product = string.Empty;
        private Dictionary<string, object> properties = new Dictionary<string, object>();
        /// <summary>
        /// Defaults to the UTC time at construction, so an event whose timestamp is never set
        /// carries its creation time.
        /// </summary>
        private DateTime timestamp = DateTime.UtcNow;
    }

    // Batch telemetry payload for JSON encoding
    class TelemetryBatch
    {
        [JsonProperty("events")]
        public List<TelemetryEvent> Events { get => events; set => events = value; }
        [JsonProperty("product_version")]
        public string ProductVersion { get => productVersion; set => productVersion = value; }
        [JsonProperty("machine_id")]
        public string MachineId { get => machineId; set => machineId = value; }
        [JsonProperty("batch_timestamp")]
        public DateTime BatchTimestamp { get => batchTimestamp; set => batchTimestamp = value; }
        private List<TelemetryEvent> events = new List<TelemetryEvent>();
        /// <summary>
        /// These two fields start as null, unlike the empty strings in the other models, so
        /// Json.NET writes null for them until they are set.
        /// </summary>
        private string productVersion;
        private string machineId;
        private DateTime batchTimestamp = DateTime.UtcNow;
    }

    /// <summary>
    /// The attribute can only be placed on classes. The constructor stores the name once, and Name
    /// only reads it back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    class EntityNameAttribute : Attribute
    {
        private readonly string name;
        public string Name { get => name; }
        public EntityNameAttribute(string name) => this.name = name;
    }
}
