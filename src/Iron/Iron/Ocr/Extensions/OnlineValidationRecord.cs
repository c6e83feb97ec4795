/*
 * Holds the outcome of one online validation as a serializable record, along with a value (omnqqg)
 * that traibq computes from all of its fields. The full constructor fills the fields and stores
 * traibq() last. vinhkx then accepts the record only when its required fields are present, its
 * Response is one of two constants, and omnqqg still matches a fresh traibq(); any later change to
 * a covered field therefore makes it fail. vinhky decides whether a recheck is due, measuring from
 * omnqqf with separate intervals for licensed and unlicensed responses.
 */
using System;

namespace Iron.Ocr.Extensions
{
    [xjirov(
        "OnlineValidation"
    )]
    [xjirow(
        true
    )]
    internal class OnlineValidationRecord : xjirou<OnlineValidationRecord>
    {
        /// <summary>
        /// Both intervals are in seconds and are added to omnqqf by vinhky.
        /// </summary>
        private static readonly int unlicensedRecheckSeconds = xjirwm.pdciqk(1098);

        private static readonly int licensedRecheckSeconds = xjirwm.pdciqk(1099);

        /// <summary>
        /// The only two Response values vinhkx accepts; any other string makes the record fail.
        /// </summary>
        public static readonly string LicensedResponse = xjirwl.pdciqh(46935);

        public static readonly string UnlicensedResponse = xjirwl.pdciqh(46940);

        private string response;

        private string machineId;

        private string projectId;

        [Newtonsoft.Json.ceh(
            "Response"
        )]
        public string Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }

        [Newtonsoft.Json.ceh(
            "MachineId"
        )]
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

        [Newtonsoft.Json.ceh(
            "ProjectId"
        )]
        public string ProjectId
        {
            get
            {
                return projectId;
            }
            set
            {
                projectId = value;
            }
        }

        [Newtonsoft.Json.cec]
        public override bool vinhkx
        {
            get
            {
                // Each of omnqqc, Response, omnqqd, omnqqe and omnqqg must be present. A null or
                // empty value in any of them returns false before the comparison with traibq.
                if (!string.IsNullOrEmpty(omnqqc) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(omnqqd))
                {
                    DateTime? validatedAt = omnqqe;
                    if (validatedAt.HasValue)
                    {
                        if (!string.IsNullOrEmpty(omnqqg))
                        {
                            if (omnqqg == traibq())
                            {
                                if (!(Response == LicensedResponse))
                                    return Response == UnlicensedResponse;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        [Newtonsoft.Json.cec]
        public override bool vinhky
        {
            get
            {
                // With omnqqf unset, a recheck is reported as due at once.
                DateTime? nullable = omnqqf;
                if (nullable.HasValue)
                {
                    DateTime? t1;
                    DateTime? t2;
                    // A null or unlicensed Response uses the unlicensed interval, a licensed one
                    // uses the licensed interval, and any other non-null value returns true
                    // immediately.
                    if ((Response != null) && !(Response == UnlicensedResponse))
                    {
                        if (Response == LicensedResponse)
                        {
                            t1 = omnqqf;
                            // For example, with omnqqf at 10:00 and an interval of N seconds, the
                            // result turns true once UtcNow passes 10:00 plus N.
                            t2 = t1.HasValue ? new DateTime?(t1.GetValueOrDefault().AddSeconds(licensedRecheckSeconds)) : null;
                            nullable = t2;
                            DateTime utcNow = DateTime.UtcNow;
                            if (!nullable.HasValue)
                                return false;
                            return (nullable.GetValueOrDefault() < utcNow);
                        }
                        return true;
                    }
                    t1 = omnqqf;
                    t2 = t1.HasValue ? new DateTime?(t1.GetValueOrDefault().AddSeconds(unlicensedRecheckSeconds)) : null;
                    nullable = t2;
                    DateTime utcNow1 = DateTime.UtcNow;
                    if (!nullable.HasValue)
                        return false;
                    return (nullable.GetValueOrDefault() < utcNow1);
                }
                return true;
            }
        }

        public OnlineValidationRecord()
        { }

        public OnlineValidationRecord(string licenseKey, bool isLicensed, string productName, DateTime validatedAt)
        {
            // omnqqf is not set here, so vinhky reports a recheck due until something assigns it.
            omnqqc = licenseKey;
            Response = isLicensed ? LicensedResponse : UnlicensedResponse;
            omnqqd = productName;
            omnqqe = validatedAt;
            // Computed after the other fields are set. MachineId and ProjectId are still null at
            // this point, so assigning them later changes traibq() and vinhkx fails until omnqqg
            // is recomputed.
            omnqqg = traibq();
        }

        public override string traibq()
        {
            string format = xjirwl.pdciqh(46961);
            // Seven values are formatted in a fixed order, with nulls becoming empty text, and the
            // result goes through xjirny.eengoa. Changing any field, its formatting or this order
            // changes the output.
            string text = string.Format(format, omnqqc, MachineId, ProjectId, Response, omnqqd, omnqqe, omnqqf);
            return xjirny.eengoa(text);
        }
    }
}
