/*
 * Records whether a machine and project pair got the internal or the external response, and checks
 * it for expiry and for tampering. The constructor copies identifiers from an lnaaxx and sets
 * Response to ".internal" or ".external". It stores the key and date, then saves yieorx() in
 * dgbqvw. pmlmyc decides expiry and pmlmyb recomputes the check value. Find looks a record up
 * through mcjwfj, using MachineId and ProjectId joined by lnaaxk.lnatjdo.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [lnaaye("DevStatus")]
    [lnaayf(false)]
    internal class DevStatus : lnaayd<DevStatus>
    {
        private static readonly int ExpirySeconds = 85;
        public static readonly string InternalResponse = ".internal";
        public static readonly string ExternalResponse = ".external";
        
        [JsonProperty("MachineId")]
        public string MachineId
        {
            get { return machineId; }
            set { machineId = value; }
        } 
        private string machineId;
        
        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        } 
        private string projectId;
        
        [JsonProperty("Location")]
        public string Location
        {
            get { return location; }
            set { location = value; }
        } 
        private string location;
        
        [JsonProperty("Response")]
        public string Response
        {
            get { return response; }
            set { response = value; }
        } 
        private string response;

        [JsonIgnore]
        public override string pmlmyd
        {
            // The name depends only on MachineId and ProjectId, so records for the same pair share
            // one name.
            get { return MachineId + lnaaxk.lnatjdn + ProjectId; }
        }

        [JsonIgnore]
        public override bool pmlmyc
        {
            // A null dgbqvv or an empty Response counts as expired. An external response is always
            // expired and an internal one never is. Any other Response expires 85 seconds after
            // dgbqvv, compared against UtcNow: a dgbqvv of T stays live until T+85s.
            get
            {
                // Is Expired
                if (dgbqvv != null && !string.IsNullOrEmpty(Response))
                {
                    if (Response == ExternalResponse) return true;
                    if (Response == InternalResponse) return false;

                    var t = dgbqvv?.AddSeconds(ExpirySeconds);
                    var n = DateTime.UtcNow;

                    if (t == null) return false;
                    return t < n;
                }
                return true;
            }
        
        }
        [JsonIgnore]
        public override bool pmlmyb
        {
            // The check passes only when every field is present and the recomputed value matches.
            // Even then it returns true only for the internal response, so a valid external record
            // still yields false.
            get
            {
                // Verify
                if (!string.IsNullOrEmpty(dgbqvs) && !string.IsNullOrEmpty(Response) && 
                    !string.IsNullOrEmpty(dgbqvt) && dgbqvu != null && !string.IsNullOrEmpty(dgbqvw) && 
                    dgbqvw == yieorx()
                )
                {
                    return Response == InternalResponse;  
                }
                return false;
            }
        }

        public DevStatus() { }

        public DevStatus(lnaaxx info, bool isInternal, string key, DateTime date, string location = null)
        {
            dgbqvs = info.ywoswo;
            MachineId = info.apvtcb;
            ProjectId = info.apvtcd;
            // An explicit location overrides info.apvtcf.
            Location = location ?? info.apvtcf;
            Response = isInternal ? InternalResponse: ExternalResponse;
            dgbqvt = key;
            dgbqvu = date;
            dgbqvw = yieorx();
        }

        public override string yieorx()
        {
            // Seven fields go into the check value, formatted with lnaaxk.lnatiqd. Changing any of
            // them after construction makes pmlmyb return false.
            var s = string.Format(
                lnaaxk.lnatiqd,
                dgbqvs, Response, dgbqvt,
                MachineId, ProjectId, dgbqvu, dgbqvv
            );
            
            return lnaaws.ucqlas(s);
        }

        internal static DevStatus Find(string domain, lnaaxx info) => lnaayd<DevStatus>.mcjwfj(domain, info.apvtcb + lnaaxk.lnatjdo + info.apvtcd);
    }
}
