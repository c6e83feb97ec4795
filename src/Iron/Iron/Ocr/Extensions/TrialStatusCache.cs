/*
 * Stores a machine id with a trial expiration date, sealed by a vhnoeu value that uccwqv
 * recomputes for comparison. The copy constructor keeps the previous MachineId, takes the new
 * knqgep signature and date, then seals the entry.
 */
using System;

namespace Iron.Ocr.Extensions
{
    [vjrtun("TrialStatusCache")]
    [vjrtuo(true)]
    internal class TrialStatusCache : vjrtum<TrialStatusCache>
    {
        [Newtonsoft.Json.JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [Newtonsoft.Json.JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate { get; set; }

        public override string uccwqw
        {
            // A null MachineId maps to an empty key instead of null.
            get { return this.MachineId ?? ""; }
        }

        public TrialStatusCache() { }

        public TrialStatusCache(TrialStatusCache previous, string lastValidationOnlineSignature, DateTime lastvalidationOnline)
        {
            this.MachineId = previous.MachineId;
            this.knqgep = lastValidationOnlineSignature;
            this.TrialExpirationDate = lastvalidationOnline;

            // This is computed after the other fields are assigned, since vhnoeu reads them.
            this.knqges = this.vhnoeu();
        }

        [Newtonsoft.Json.JsonIgnore]
        public override bool uccwqv
        {
            get
            {
                // The entry needs knqgep, a date and knqges; if any is missing it is invalid
                // whatever the stored value.
                if (!string.IsNullOrEmpty(this.knqgep)
                    && this.TrialExpirationDate != null
                    && !string.IsNullOrEmpty(this.knqges))
                {
                    return this.knqges == this.vhnoeu();
                }

                return false;
            }
        }

        public override string vhnoeu()
        {
            // The template reads placeholders by array index, so each value's position matters.
            // Changing the template or the indexes changes the string and invalidates stored
            // knqges values.
            object[] values = new object[8];
            values[0] = this.knqgep;
            values[1] = this.MachineId;
            values[4] = this.TrialExpirationDate;
            values[6] = this.knqger;

            string infoToHash = string.Format(
                "||{2}||{4}|||||||||||||||eu8AmW8R2Ouh5ETKeyYSuwP2ZxCnwC",
                values);

            return vjrtst.ehmcdy(infoToHash);
        }
    }
}
