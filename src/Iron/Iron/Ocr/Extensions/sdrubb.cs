/*
 * Keeps a record of API usage entries with a log date and a check value that detects later edits.
 * The constructor fills the record from an id, a location and an entry list, then stores the check
 * value from xmkqyp in umwtbz. upnsxu recomputes that value and compares it to the stored one. So
 * any change after construction to the entries, umwtbv, umwtbw, umwtbx or umwtby makes the record
 * read as invalid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [sdrucr("ApiUsage")]
    [sdrucs(true)]
    internal class sdrubb : sdrucq<sdrubb>
    {
        /// <summary>
        /// Set only by the parameterless constructor path; the three-argument constructor
        /// overwrites it with a date formatted from a different format string.
        /// </summary>
        private string logDate = DateTime.Now.ToString(sdruhm.aaxlid(50154));

        private List<sdrucm> apiUsageDataList;

        [JsonProperty("ApiUsageDataList")]
        public List<sdrucm> tisfgh
        {
            get => apiUsageDataList;
            set => apiUsageDataList = value;
        }

        public sdrubb()
        {
        }

        public sdrubb(string id, string location, List<sdrucm> apiUsageData)
        {
            logDate = DateTime.Now.ToString(sdruhm.aaxlid(50170));
            umwtbv = id;
            umwtbw = location;
            tisfgh = apiUsageData;

            // Must run last: the check value covers the id, the location and the entries assigned
            // just above, so computing it earlier would store a value that never matches.
            umwtbz = xmkqyp();
        }

        [JsonIgnore()]
        public override bool upnsxu
        {
            get
            {
                // Each ternary is false for null and true only for a non-empty string, the same
                // test as !string.IsNullOrEmpty.
                if (umwtbv != null ? umwtbv != "" : 0 != 0)
                {
                    if (umwtbw != null ? umwtbw != "" : 0 != 0)
                    {
                        // Valid only when the entry list is non-null, has more than aaxlig(0)
                        // entries, a check value is stored, and that value equals a fresh
                        // recomputation.
                        if (tisfgh is object && tisfgh.Count > sdruhn.aaxlig(0) && umwtbz is object)
                            return umwtbz == xmkqyp();
                    }
                }

                return false;
            }
        }

        [JsonIgnore()]
        public override string upnsxv
        {
            get
            {
                return logDate;
            }

            set
            {
                logDate = value;
            }
        }

        /// <summary>
        /// Concatenates both fields of each entry in list order, then the id, the location, umwtbx
        /// and umwtby, and hashes the result with sdrubj.olfyfa; reordering the entries changes the
        /// value.
        /// </summary>
        public override string xmkqyp()
        {
            var builder = new StringBuilder();
            if (tisfgh != null)
            {
                foreach (sdrucm api in tisfgh)
                {
                    builder.Append(api.qlqtde);
                    builder.Append(api.qlqtdf);
                }
            }

            builder.Append(umwtbv);
            builder.Append(umwtbw);
            // Cast to object so the Append(object) overload is used, which appends nothing when
            // the value is null.
            builder.Append((object)umwtbx);
            builder.Append((object)umwtby);
            var s = builder.ToString();
            return sdrubj.olfyfa(s);
        }
    }
}
