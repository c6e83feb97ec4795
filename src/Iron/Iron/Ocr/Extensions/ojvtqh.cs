/*
 * Record of an online validation result handled through ojvtrq<ojvtqh>, holding a Response of
 * Valid or Invalid plus a signature from qiisho stored in qooyyn. yvxlom accepts the record only
 * when its required fields are filled and the stored signature matches a freshly computed one.
 * yvxlon decides whether the cached result has outlived its lifetime, choosing one of two
 * lifetimes according to the Response.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [ojvtrr("OnlineValidation")]
    [ojvtrs(true)]
    internal class ojvtqh : ojvtrq<ojvtqh>
    {
        /// <summary>
        /// Lifetimes in seconds, read through ojvtzi.wdvcwd; the invalid one also covers null and
        /// unrecognised responses.
        /// </summary>
        private static readonly int invalidResponseCacheSeconds = ojvtzi.wdvcwd(1097);
        private static readonly int validResponseCacheSeconds = ojvtzi.wdvcwd(1098);
        public static readonly string karbmd = "Valid";
        public static readonly string karbme = "Invalid";

        [ceh("Response")]
        public string yvxloj { get; set; }
        [ceh("MachineId")]
        public string yvxlok { get; set; }
        [ceh("ProjectId")]
        public string yvxlol { get; set; }

        /// <summary>
        /// Recomputes qiisho and compares it with qooyyn, so changing any covered field after the
        /// signature was stored makes the record fail; a Response other than the two constants also
        /// fails.
        /// </summary>
        [cec]
        public override bool yvxlom
        {
            get
            {
                return yvxloj != null && yvxloj != "" &&
                    qooyyj != null && qooyyj != "" &&
                    qooyyk != null && qooyyk != "" &&
                    qooyyl != null &&
                    qooyyn != null && qooyyn != "" &&
                    qooyyn == qiisho() &&
                    (yvxloj == karbme || yvxloj == karbmd);
            }
        }

        /// <summary>
        /// True when qooyym is unset or its time plus the chosen lifetime is earlier than now. For
        /// example, with a Valid response, qooyym at 10:00 and a lifetime of 3600 seconds, it
        /// becomes true after 11:00.
        /// </summary>
        [cec]
        public override bool yvxlon
        {
            get
            {
                DateTime? validUntil;
                if (this.qooyym != null)
                {
                    validUntil = this.yvxloj == null || this.yvxloj == karbme ?
                        this.qooyym?.AddSeconds(invalidResponseCacheSeconds) :
                        this.yvxloj == karbmd ? this.qooyym?.AddSeconds(validResponseCacheSeconds) :
                        this.qooyym?.AddSeconds(invalidResponseCacheSeconds);

                    var now = DateTime.UtcNow;

                    return validUntil == null ? false : validUntil < now;
                }

                return true;
            }
        }

        public ojvtqh()
        {
        }

        /// <summary>
        /// qooyyn is assigned last, so the signature is computed from the fields already set above.
        /// </summary>
        public ojvtqh(string licenseKey, bool isValid, string machineKey, DateTime lastValidation)
        {
            qooyyj = licenseKey;
            yvxloj = isValid ? karbmd : karbme;
            qooyyk = machineKey;
            qooyyl = lastValidation;
            qooyyn = qiisho();
        }

        /// <summary>
        /// Formats the record's fields into one text and passes it to ojvtqu.xjeukq; the result is
        /// what yvxlom compares with qooyyn.
        /// </summary>
        public override string qiisho()
        {
            string content = string.Format(
                "Apiv2|License:{0} Response:{1} MachineId:{2} ProjectId:{3} MachineKey:{4} LastOnlineValidation:{5} LicenseValidityCachedUntil:{6}", 
                qooyyj, yvxlok, yvxlol, yvxloj, qooyyk, qooyyl, qooyym);
            return ojvtqu.xjeukq(content);
        }
    }
}
