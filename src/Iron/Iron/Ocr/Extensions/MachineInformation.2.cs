/*
 * Captures the current machine name, OS version and user name from Environment at construction and
 * prints them as indented JSON through ToString. It carries a TableName attribute but does not
 * derive from TableModel or implement ITableEntity.
 */
using Newtonsoft.Json;
using System;

namespace Iron.Ocr.Extensions
{
    [TableName("MachineInformation")] // Table name
    internal class MachineInformation
    {
        private string _machineName;
        private string _osVersion;
        private string _userName;

        #region Implementation 

        [JsonProperty("MachineName")]
        public string MachineName { get => _machineName; set => _machineName = value; }

        [JsonProperty("OSVersion")]
        public string OSVersion { get => _osVersion; set => _osVersion = value; }

        [JsonProperty("UserName")]
        public string UserName { get => _userName; set => _userName = value; }

        #endregion

        #region Constructor 

        /// <summary>
        /// During JSON deserialization this constructor still runs first. The values from the
        /// running process are then overwritten by any properties present in the input.
        /// </summary>
        public MachineInformation()
        {
            this.MachineName = Environment.MachineName;
            this.OSVersion = Environment.OSVersion.ToString();
            this.UserName = Environment.UserName;
        }

        #endregion

        #region Generic implemenation 

        // Pretty print JSON
        public override string ToString() => JsonConvert.SerializeObject(this, Formatting.Indented);

        #endregion
    }
}
