/*
 * Holds one usage record for a tracked method: its name, a count and an optional parameter map,
 * each written by Json.NET under a fixed property name. The tracking constructors stamp
 * PartitionKey from the current UTC time and fill xukqcz, xukqcy and xukqcx from the given name
 * and vjrthw. The four-argument form chains to the three-argument one before it sets Parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
namespace Iron.Ocr.Extensions
{
    // Data models for structured usage data
    [EntityName("ApiUsageData")]
    class ApiUsageData : vjrtub<ApiUsageData>, vjrtso, Azure.Data.Tables.zy
    {
        [JsonProperty(PropertyName = "MethodName")]
        public string MethodName { get => methodName; set => methodName = value; }
        [JsonProperty(PropertyName = "Count")]
        public int Count { get => count; set => count = value; }
        [JsonProperty(PropertyName = "Parameters")]
        public Dictionary<string, object> Parameters { get => parameters; set => parameters = value; }
        
        private string methodName = "";
        /// <summary>
        /// The count starts from the value vjruap.xybvfi returns rather than zero.
        /// </summary>
        private int count = vjruap.xybvfi(1);
        private Dictionary<string, object> parameters = new Dictionary<string, object>();
        
        public ApiUsageData() 
        {
        }
        
        /// <summary>
        /// Initializes a new instance of ApiUsageData with API tracking information
        /// </summary>
        public ApiUsageData(string name, string methodName, vjrthw assemblyInfo)
        {
            // The key comes from the creation time, not from any argument, so two records built at
            // different moments can fall in different partitions.
            PartitionKey = DateTime.UtcNow.ToString(vjruao.xybvff(63571));
            xukqcz = name;
            MethodName = methodName;
            xukqcy = assemblyInfo?.wxnspk ?? "";
            // The version is parsed from the assembly's full name. A null vjrthw, or a name with
            // no version, leaves it as an empty string.
            xukqcx = assemblyInfo != null ? new AssemblyName(assemblyInfo.wxnspi.FullName ?? "").Version?.ToString() ?? "" : "";
        }
        
        /// <summary>
        /// Initializes a new instance of ApiUsageData with API tracking information and parameters
        /// </summary>
        public ApiUsageData(string name, string methodName, vjrthw assemblyInfo, Dictionary<string, object> parameters)
            : this(name, methodName, assemblyInfo)
        {
            // A null map is replaced by an empty one, so Parameters is never null after this
            // constructor.
            Parameters = parameters ?? new Dictionary<string, object>();
        }

        public bool HasParameters()
        {
            // Null does not compare equal to true, so a null map and an empty map both give false.
            return Parameters?.Any() == true;
        }
    }
}
