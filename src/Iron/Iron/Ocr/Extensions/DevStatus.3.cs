/*
 * Records whether a machine and project were answered as development or production, storing one of
 * two fixed Response strings with MachineId, ProjectId, Location and the inherited bntpyb, bntpyc
 * and bntpyd. The full constructor seals these fields into bntpyf through xioeno. yonsrx accepts a
 * record only when that seal still matches, the required fields are present and the response is
 * the development one. cxqkem judges the record's age from bntpye, and Load looks a record up by
 * machine and project id.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [xxbqdv("DevStatus")]
    [xxbqdw(false)]
    class DevStatus : xxbqdu<DevStatus>
    {
        public static readonly string DevelopmentMachine = "Development machine";
        public static readonly string ProductionMachine = "Production machine";
        /// <summary>
        /// 300 seconds. cxqkem applies this only to Response values that match neither fixed
        /// string.
        /// </summary>
        private static readonly int CacheDurationSeconds = 5 * 60;
        private string machineId;
        private string projectId;
        private string location;
        private string response;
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

        [JsonProperty("ProjectId")]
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

        [JsonProperty("Location")]
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        [JsonProperty("Response")]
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

        [JsonIgnore]
        public override string yonsry
        {
            get
            {
                // Joins the two ids with a double bar. Null ids become empty text, so a record
                // with neither id gets the key "||".
                return MachineId + "||" + ProjectId;
            }
        }

        [JsonIgnore]
        public override bool cxqkem
        {
            get
            {
                // cxqkem returns false unless both bntpye and Response are set.
                if (bntpye != null && Response != null)
                {
                    // A production answer returns false at any age, and a development answer
                    // returns bntpyj. Only other Response values reach the time check below.
                    if (Response == ProductionMachine)
                    {
                        return false;
                    }

                    if (Response == DevelopmentMachine)
                    {
                        return bntpyj;
                    }

                    // For any other Response, the result is true once bntpye plus 300 seconds lies
                    // before the current UTC time. For example, a bntpye of 10:00 UTC gives true
                    // after 10:05.
                    var expiry = bntpye?.AddSeconds(CacheDurationSeconds);
                    var now = DateTime.UtcNow;

                    if (expiry == null)
                    {
                        return false;
                    }

                    return expiry < now;
                }

                return false;
            }
        }

        [JsonIgnore]
        public override bool yonsrx
        {
            get
            {
                // On top of the seal check, only the development answer passes, so a stored
                // production record never satisfies yonsrx.
                return !string.IsNullOrEmpty(bntpyb) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(bntpyc)
                    && bntpyd != null && !string.IsNullOrEmpty(bntpyf) && bntpyf == xioeno() && Response == DevelopmentMachine;
            }
        }

        public DevStatus() { }

        public DevStatus(xxbqdo info, bool isDevelopment, string additionalData, DateTime responseDate, string location = null)
        {
            bntpyb = info.wqdery;
            MachineId = info.htjkhp;
            ProjectId = info.htjkhr;
            // An explicit location argument takes precedence; otherwise info.htjkht is used.
            Location = location ?? info.htjkht;
            Response = isDevelopment ? DevelopmentMachine : ProductionMachine;
            bntpyc = additionalData;
            bntpyd = responseDate;
            // This comes last so the seal covers every field assigned above.
            bntpyf = xioeno();
        }

        public override string xioeno()
        {
            // Interpolated dates use the current culture, and bntpye, which this class never sets,
            // is part of the text. Reading the record under another culture, or changing bntpye
            // later, therefore makes the recomputed value differ in yonsrx.
            var text =
                $"ClientIP: {bntpyb}, Response: {Response}, AdditionalData: {bntpyc}, MachineId: {MachineId}, " +
                $"ProjectId: {ProjectId}, ResponseDate: {bntpyd}, CacheDate: {bntpye}";

            return xxbqcj.eqpkse(text);
        }

        internal static DevStatus Load(string name, xxbqdo info)
        {
            // The lookup key joins htjkhp and htjkhr with a single bar and is passed to dulbku
            // along with name.
            return xxbqdu<DevStatus>.dulbku(name, info.htjkhp + "|" + info.htjkhr);
        }
    }
}
