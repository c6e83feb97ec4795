/*
 * Records the outcome of one status call for a machine and project pair. It stores the ids, a
 * location, a response code and timestamps, plus a check value over most of these. The response is
 * one of two static codes, muwgtc for success and muwgtd for failure. umwtcf decides from the
 * response and the age of umwtby whether the record is due. upnsxu accepts only an untampered
 * success record. xmkqyo loads a stored instance by a key built from the machine and project ids.
 */
using Newtonsoft.Json;
using System;

namespace Iron.Ocr.Extensions
{
    [sdrucr("DevStatus")]
    [sdrucs(false)]
    internal class sdrubc : sdrucq<sdrubc>
    {
        /// <summary>
        /// Age in seconds after umwtby at which a record without a success response counts as due
        /// in umwtcf.
        /// </summary>
        private static readonly int validitySeconds = sdruhn.aaxlig(1108);

#pragma warning disable CA2211 // Non-constant fields should not be visible
        public static readonly string muwgtc;
        public static readonly string muwgtd;
#pragma warning restore CA2211 // Non-constant fields should not be visible

        static sdrubc()
        {
            // Set once in the static constructor; the constructor and both checks compare rnpnqj
            // against these two values with ordinal string equality.
            muwgtc = sdruhm.aaxlid(50092);
            muwgtd = sdruhm.aaxlid(50064);
        }

        [JsonProperty("MachineId")]
        public string rnpnqg
        {
            get => machineId;
            set => machineId = value;
        }

        private string machineId;

        [JsonProperty("ProjectId")]
        public string rnpnqh
        {
            get => projectId;
            set => projectId = value;
        }

        private string projectId;

        [JsonProperty("Location")]
        public string rnpnqi
        {
            get => location;
            set => location = value;
        }

        private string location;

        [JsonProperty("Response")]
        public string rnpnqj
        {
            get => response;
            set => response = value;
        }

        private string response;

        [JsonIgnore()]
        public override string upnsxv => rnpnqg + sdruhm.aaxlid(50058) + rnpnqh;

        [JsonIgnore()]
        public override bool umwtcf
        {
            get
            {
                // A record with no umwtby set always reports true here.
                if (umwtby is object)
                {
                    if (rnpnqj != null)
                    {
                        if (rnpnqj != muwgtd)
                        {
                            // A response other than the failure code decides at once: the success
                            // code defers to umwtcd, and any other non-null code yields aaxlig(1)
                            // != 0.
                            return rnpnqj == muwgtc ? umwtcd : sdruhn.aaxlig(1) != 0;
                        }
                    }

                    // Reached for a null response or the failure code: true once validitySeconds
                    // have passed since umwtby, measured against UtcNow.
                    var checkDate = umwtby?.AddSeconds(validitySeconds);
                    var dnow = DateTime.UtcNow;
                    if (checkDate is object)
                    {
                        return checkDate.Value < dnow;
                    }
                    else
                    {
                        return sdruhn.aaxlig(0) != 0;
                    }
                }
                else
                {
                    return sdruhn.aaxlig(1) != 0;
                }
            }
        }

        [JsonIgnore()]
        public override bool upnsxu
        {
            get
            {
                // Each of umwtbv, response, umwtbw and the stored check value must be non-empty,
                // umwtbx must be set, and the check value must match a recomputation. Even then,
                // only the success code passes, so a failure record is never valid.
                if (!string.IsNullOrEmpty(umwtbv))
                {
                    if (!string.IsNullOrEmpty(rnpnqj))
                    {
                        if (!string.IsNullOrEmpty(umwtbw))
                        {
                            if (umwtbx is object)
                            {
                                if (!string.IsNullOrEmpty(umwtbz))
                                {
                                    if (umwtbz == xmkqyp())
                                    {
                                        return rnpnqj == muwgtc;
                                    }
                                }
                            }
                        }
                    }
                }

                return sdruhn.aaxlig(0) != 0;
            }
        }

        public sdrubc()
        {
        }

        /// <summary>
        /// msg, when given, replaces the location from ids in rnpnqi; success picks which of the
        /// two static codes is stored.
        /// </summary>
        public sdrubc(sdrucn ids, bool success, string fileLocation, DateTime now, string msg = null)
        {
            umwtbv = ids.ypurfm;
            rnpnqg = ids.tiugkp;
            rnpnqh = ids.tiugkr;
            rnpnqi = msg ?? ids.tiugkt;
            rnpnqj = success ? muwgtc : muwgtd;
            umwtbw = fileLocation;
            umwtbx = now;

            // Computed after every field it covers is assigned; umwtby is not set here, so it
            // enters the value as whatever it holds at this point.
            umwtbz = xmkqyp();
        }

        /// <summary>
        /// Places the fields into chosen slots of a sparse argument array for the template.
        /// string.Format renders the unfilled null slots as empty text. rnpnqi is not included, so
        /// changing the location text does not affect upnsxu.
        /// </summary>
        public override string xmkqyp()
        {
            string actval = sdruhm.aaxlid(50056);
            object[] argsval = new object[sdruhn.aaxlig(24)];
            argsval[sdruhn.aaxlig(0)] = umwtbv;
            argsval[sdruhn.aaxlig(1)] = rnpnqj;
            argsval[sdruhn.aaxlig(4)] = umwtbw;
            argsval[sdruhn.aaxlig(6)] = rnpnqg;
            argsval[sdruhn.aaxlig(8)] = rnpnqh;
            argsval[sdruhn.aaxlig(15)] = umwtbx;
            argsval[sdruhn.aaxlig(9)] = umwtby;
            var t = string.Format(actval, argsval);
            return sdrubj.olfyfa(t);
        }

        /// <summary>
        /// The lookup key is the machine id and the project id joined by the aaxlid(50066) text.
        /// </summary>
        internal static sdrubc xmkqyo(string license, sdrucn ids)
        {
            return sdrucq<sdrubc>.isshpq(license, ids.tiugkp + sdruhm.aaxlid(50066) + ids.tiugkr);
        }
    }
}
