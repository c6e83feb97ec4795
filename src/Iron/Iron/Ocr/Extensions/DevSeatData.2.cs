/*
 * Builds and serializes a developer seat record for the DevSeatData table. The record describes
 * the current process: runtime, OS, processor, machine and project details. Create is the only
 * method here that fills a record. It reads RuntimeInformation and Environment directly, gets the
 * machine id, project id and custom data from helper calls, and copies the license key and product
 * details onto the TableModel base. IpAddress, Location and TimeZone are never set in this file,
 * so they keep their empty-string defaults. ToString overrides the base version to give indented
 * JSON.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Iron.Ocr.Internal.Runtime;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [TableName("DevSeatData")] // Table name
    internal class DevSeatData : TableModel<DevSeatData>
    {
        /// <summary>
        /// Every string field starts as an empty string, so any field that Create leaves untouched
        /// serializes as "" and not as null.
        /// </summary>
        private string _dotnetVersion = "";
        private string _osArchitecture = "";
        private int _processorCount;
        private string _processorArchitecture = "";
        private string _machineId = "";
        private string _ipAddress = "";
        private string _projectId = "";
        private string _osInformation = "";
        private string _location = "";
        private string _timeZone = "";
        private string _customData = "";

        #region Implementation 

        [JsonProperty(PropertyName = "DotnetVersion")]
        public string DotnetVersion { get => _dotnetVersion; set => _dotnetVersion = value; }

        [JsonProperty(PropertyName = "OsArchitecture")]
        public string OsArchitecture { get => _osArchitecture; set => _osArchitecture = value; }

        [JsonProperty(PropertyName = "ProcessorCount")]
        public int ProcessorCount { get => _processorCount; set => _processorCount = value; }

        [JsonProperty(PropertyName = "ProcessorArchitecture")]
        public string ProcessorArchitecture { get => _processorArchitecture; set => _processorArchitecture = value; }

        [JsonProperty(PropertyName = "MachineId")]
        public string MachineId { get => _machineId; set => _machineId = value; }

        [JsonProperty(PropertyName = "IpAddress")]
        public string IpAddress { get => _ipAddress; set => _ipAddress = value; }

        [JsonProperty(PropertyName = "ProjectId")]
        public string ProjectId { get => _projectId; set => _projectId = value; }

        [JsonProperty(PropertyName = "OsInformation")]
        public string OsInformation { get => _osInformation; set => _osInformation = value; }

        [JsonProperty(PropertyName = "Location")]
        public string Location { get => _location; set => _location = value; }

        [JsonProperty(PropertyName = "TimeZone")]
        public string TimeZone { get => _timeZone; set => _timeZone = value; }

        [JsonProperty(PropertyName = "CustomData")]
        public string CustomData { get => _customData; set => _customData = value; }

        #endregion

        #region Reserved Constructor - used by JSON Library

        /// <summary>
        /// JSON deserialization, such as TableModel.FromJson, needs this constructor to create an
        /// instance before it sets the properties.
        /// </summary>
        public DevSeatData() { }

        #endregion

        #region User Constructor 

        /// <summary>
        /// Create Dev Seat Record
        /// </summary>
        /// <param name="licensee"> Email / License key </param>
        /// <param name="libraryInfo"> Library Information</param>
        public static DevSeatData Create(string licensee, xjirdg libraryInfo)
        {
            // libraryInfo must not be null, because its members are read directly here. The
            // product version comes from parsing the assembly full name and is empty when that
            // name has no version part.
            return new DevSeatData()
            {
                DotnetVersion = RuntimeInformation.FrameworkDescription ?? "",
                OsArchitecture = RuntimeInformation.OSArchitecture.ToString() ?? "",
                ProcessorCount = Environment.ProcessorCount,
                ProcessorArchitecture = RuntimeInformation.ProcessArchitecture.ToString() ?? "",
                MachineId = xjirnx.ptdnop(),
                LicenseKey = licensee,
                ProductName = libraryInfo.mdaltx,
                ProductVersion = new AssemblyName(libraryInfo.mdaltv.FullName).Version?.ToString() ?? "",
                OsInformation = GetOsInformation(),
                ProjectId = xjirnx.ptdnor(),
                CustomData = xjirnx.ptdnoq(),
            };
        }


        #endregion

        #region Generic implemenation 

        // Pretty print JSON
        public override string ToString() => JsonConvert.SerializeObject(this, Formatting.Indented);

        #endregion

        #region Helpers 

        /// <summary>
        /// Returns Environment.OSVersion text when no OS details are available. Otherwise it
        /// formats the fields of the detail object.
        /// </summary>
        private static string GetOsInformation()
        {
            var os = xjirde.vkleqw();
            // A null result from the detail lookup falls back to the platform's own OS version
            // string.
            if (os == null)
            {
                return Environment.OSVersion.ToString();
            }

            // Uses the three-value format when the third field is non-empty, and otherwise the
            // two-value format, which leaves that field out.
            if (!string.IsNullOrEmpty(os.wskmsz))
            {
                return string.Format(xjirwl.pdciqh(38964), os.wskmsw, os.wskmsy, os.wskmsz);
            }
            else
            {
                return string.Format(xjirwl.pdciqh(39411), os.wskmsw, os.wskmsy);
            }
        }
        #endregion
    }
}
