/*
 * Stores a machine's trial expiration under the "TrialStatusCache" attribute, named by MachineId,
 * or an empty name when that is null. The copy constructor takes only MachineId from its source,
 * sets the key and the expiration, and saves yieorx() in dgbqvw. pmlmyb accepts a record only when
 * the key and the expiration are present and the recomputed value still matches.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [lnaaye("TrialStatusCache")]
    [lnaayf(true)]
    internal class TrialStatusCache : lnaayd<TrialStatusCache>
    {
        [JsonProperty("MachineId")]
        public string MachineId { get; set; } = default;

        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate { get; set; } = default;

        public override string pmlmyd => MachineId ?? "";

        public TrialStatusCache() { }

        public TrialStatusCache(TrialStatusCache source, string key, DateTime trialExpirationDate)
        {
            MachineId = source.MachineId;
            dgbqvt = key;
            TrialExpirationDate = trialExpirationDate;
            dgbqvw = this.yieorx();
        }

        [JsonIgnore]
        public override bool pmlmyb
        {
            get {

                // Verify
                if (!string.IsNullOrEmpty(dgbqvt) &&
                    TrialExpirationDate != null &&
                    !string.IsNullOrEmpty(dgbqvw) &&
                    dgbqvw == yieorx()
                )
                {
                    return true;
                }
                return false;
            }
        }

          public override string yieorx()
        {
            // The check value is built with lnaaxk.lnatiqi from the key, MachineId, the expiration
            // and dgbqvv. Changing any of these after construction fails verification.
            var s = string.Format(
                lnaaxk.lnatiqi,
                dgbqvt, MachineId,
                TrialExpirationDate, dgbqvv
            );

            return lnaaws.ucqlas(s);
        }
    }
}
