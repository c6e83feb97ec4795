/*
 * Carries a license status record that Newtonsoft.Json maps through the attribute names
 * LicenseKey, Message, DateFrom, DateTo and InternalBlockList. Both dates are nullable, so a
 * missing value stays null.
 */
using System;
using Newtonsoft.Json;


namespace Iron.Ocr.Extensions
{
    internal class xjiroe : xjirnz
    {
        [JsonProperty("LicenseKey")]
        public string pphmin { get => _LicenseKey; set => _LicenseKey = value; }
        [JsonProperty("Message")]
        public string jftwgv { get => _Message; set => _Message = value; }
        [JsonProperty("DateFrom")]
        public DateTime? jftwgw { get => _DateFrom; set => _DateFrom = value; }
        [JsonProperty("DateTo")]
        public DateTime? jftwgx { get => _DateTo; set => _DateTo = value; }
        [JsonProperty("InternalBlockList")]
        public bool jftwgy { get => _InternalBlockList; set => _InternalBlockList = value; }
        private string _LicenseKey;
        private string _Message;
        private DateTime? _DateFrom;
        private DateTime? _DateTo;
        private bool _InternalBlockList;

        public xjiroe()
        {
            // Json.NET calls this parameterless constructor before setting properties, so this
            // starting flag value remains whenever the JSON omits InternalBlockList.
            this._InternalBlockList = xjirwm.pdciqk(1) != 0;
        }
    }

}
