/*
 * Caches a trial expiration date for a machine, with a check value so that edits to the stored
 * copy are detected. The constructor copies the machine id from an existing cache, sets the
 * location and expiry, then stores the hash from xmkqyp in umwtbz. upnsxu recomputes the hash and
 * compares it.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [sdrucr("TrialStatusCache")]
    [sdrucs(true)]
    internal class sdrubd : sdrucq<sdrubd>
    {
        private string machineId;

        [JsonProperty("MachineId")]
        public string upnsxs
        {
            get => machineId;
            set => machineId = value;
        }

        private DateTime? trialExpirationDate;

        [JsonProperty("TrialExpirationDate")]
        public DateTime? upnsxt
        {
            get => trialExpirationDate;
            set => trialExpirationDate = value;
        }

        public override string upnsxv
        {
            // A null machine id yields an empty string, so the identity is never null.
            get
            {
                var uid = upnsxs;
                if (uid == null)
                    uid = "";
                return uid;
            }
        }

        public sdrubd()
        {
        }

        /// <summary>
        /// cache must be non-null, since its machine id is read directly; only that field is taken
        /// from it.
        /// </summary>
        public sdrubd(sdrubd cache, string location, DateTime trialExpire)
        {
            upnsxs = cache.upnsxs;
            umwtbw = location;
            upnsxt = trialExpire;

            umwtbz = xmkqyp();
        }

        [JsonIgnore()]
        public override bool upnsxu
        {
            get
            {
                // Valid only with a non-empty location, an expiration date, a stored check value,
                // and a match against a fresh xmkqyp result; a missing machine id alone does not
                // fail the check.
                if (!string.IsNullOrEmpty(umwtbw))
                {
                    if (upnsxt is object)
                    {
                        if (!string.IsNullOrEmpty(umwtbz))
                        {
                            return umwtbz == xmkqyp();
                        }
                    }
                }

                return sdruhn.aaxlig(0) != 0;
            }
        }

        /// <summary>
        /// Formats location, machine id, expiry and umwtby into a template through a sparse
        /// argument array, where null slots render empty, and hashes the text with sdrubj.olfyfa.
        /// </summary>
        public override string xmkqyp()
        {
            string act = sdruhm.aaxlid(34636);
            object[] args = new object[sdruhn.aaxlig(8)];
            args[sdruhn.aaxlig(0)] = umwtbw;
            args[sdruhn.aaxlig(1)] = upnsxs;
            args[sdruhn.aaxlig(4)] = upnsxt;
            args[sdruhn.aaxlig(6)] = umwtby;
            var t = string.Format(act, args);
            return sdrubj.olfyfa(t);
        }
    }
}
