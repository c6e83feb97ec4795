/*
 * Describes one machine in a sub-status response by name, IP address and status, each kept as the
 * raw string from the JSON with no parsing or checks.
 */
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class addnewmachineResModel
    {
        private string _MachineName;

        [JsonProperty("MachineName")]
        public string MachineName
        {
            get { return _MachineName; }
            set { _MachineName = value; }
        }
        private string _IpAddress;

        [JsonProperty("IpAddress")]
        public string IpAddress
        {
            get { return _IpAddress; }
            set { _IpAddress = value; }
        }

        /// <summary>
        /// Status is plain text here, not the LicenseStatus enum used on
        /// LicenseMachinesTableEntity.
        /// </summary>
        private string _Status;

        [JsonProperty("Status")]
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
    }
}
