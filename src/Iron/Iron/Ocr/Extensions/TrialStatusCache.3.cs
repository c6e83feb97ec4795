/*
 * Caches a trial expiration date for a machine, keyed by MachineId (an empty key when it is null).
 * The copying constructor takes the machine id from an existing record, sets bntpyc and the date,
 * and seals them into bntpyf through xioeno. yonsrx accepts the record only while bntpyc, the date
 * and bntpyf are present and bntpyf equals a freshly computed xioeno.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [xxbqdv("TrialStatusCache")]
    [xxbqdw(true)]
    class TrialStatusCache : xxbqdu<TrialStatusCache>
    {
        private string machineId;
        private DateTime? trialExpirationDate;

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get
            {
                return machineId;
            }
            set
            {
                machineId = value;
            }
        }

        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate
        {
            get
            {
                return trialExpirationDate;
            }
            set
            {
                trialExpirationDate = value;
            }
        }

        public override string yonsry
        {
            get
            {
                // A null MachineId maps to an empty key rather than null.
                return MachineId ?? "";
            }
        }

        public TrialStatusCache() { }

        public TrialStatusCache(TrialStatusCache source, string additionalData, DateTime expirationDate)
        {
            // Only MachineId is taken from source. Its date, bntpyc and bntpyf are not carried
            // over.
            MachineId = source.MachineId;
            bntpyc = additionalData;
            TrialExpirationDate = expirationDate;
            bntpyf = xioeno();
        }

        [JsonIgnore]
        public override bool yonsrx
        {
            get
            {
                return !string.IsNullOrEmpty(bntpyc) && TrialExpirationDate != null && !string.IsNullOrEmpty(bntpyf)
                                && bntpyf == xioeno();
            }
        }

        public override string xioeno()
        {
            // The values are joined with bars, and the dates are formatted in the current culture.
            // A record sealed under one culture may therefore fail yonsrx when checked under
            // another, as does any later change to bntpye.
            var text = $"{bntpyc}|{MachineId}|{TrialExpirationDate}|{bntpye}";
            return xxbqcj.eqpkse(text);
        }
    }
}
