/*
 * Packages a batch of vjrtug events with the machine id and product version, sealed by a vhnoeu
 * value so that uccwqv can detect later changes to any field that feeds it. Each instance gets an
 * id from CreateId, built from the local date and 13 hex characters of a new Guid. The constructor
 * sets knqgep to a fixed label and knqgeq to 45 days ahead before sealing. LoadAll reads entries
 * through vhnoeb, then deletes .json files in the Telemetry directory created over 45 days
 * earlier.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Iron.Ocr.Extensions
{
    [vjrtun("Telemetry")]
    [vjrtuo(false)]
    internal class Telemetry : vjrtum<Telemetry>
    {
        [Newtonsoft.Json.JsonProperty("TelemetryEvents")]
        public List<vjrtug> TelemetryEvents { get; set; }

        [Newtonsoft.Json.JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [Newtonsoft.Json.JsonProperty("ProductVersion")]
        public string ProductVersion { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public override bool uccwqv
        {
            get
            {
                // An empty or null event list, or a missing knqges, reports false regardless of
                // the stored value.
                if (this.TelemetryEvents != null
                    && this.TelemetryEvents.Count > 0
                    && !string.IsNullOrEmpty(this.knqges))
                {
                    return this.knqges == this.vhnoeu();
                }

                return false;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public override string uccwqw
        {
            get;
            set;
        } = Telemetry.CreateId();

        private static string CreateId()
        {
            var shortGuid = Guid.NewGuid();
            string timestamp = DateTime.Now.ToString("yyyyMMdd");
            // The "N" format gives 32 hex digits without dashes, and the first 13 are kept, so ids
            // take the form yyyyMMdd, a dash, then 13 hex digits.
            string randomShort = shortGuid.ToString("N").Substring(0, 13);
            return $"{timestamp}-{randomShort}";
        }

        public override string vhnoeu()
        {
            var infoToHash = new StringBuilder();

            if (this.TelemetryEvents != null)
            {
                foreach (var telemetry in this.TelemetryEvents)
                {
                    infoToHash.Append(telemetry.kbtngk);
                    infoToHash.Append(telemetry.kbtngl);
                    // Event times contribute their Ticks count rather than formatted text, so the
                    // string does not depend on culture settings.
                    infoToHash.Append(telemetry.kbtngn.Ticks);
                    if (telemetry.kbtngm != null)
                    {
                        // Keys are sorted first, so the order of properties in the collection does
                        // not change the result; a null value appends nothing.
                        foreach (var crashTelemetryProperty in telemetry.kbtngm.OrderBy(x => x.Key))
                        {
                            infoToHash.Append(crashTelemetryProperty.Key);
                            infoToHash.Append(crashTelemetryProperty.Value?.ToString());
                        }
                    }
                }
            }

            infoToHash.Append(this.MachineId);
            infoToHash.Append(this.ProductVersion);
            infoToHash.Append(this.knqgeo);
            infoToHash.Append(this.knqgep);
            infoToHash.Append(this.knqgeq);
            infoToHash.Append(this.knqger);

            return vjrtst.ehmcdy(infoToHash.ToString());
        }

        public Telemetry() { }

        public Telemetry(List<vjrtug> telemetryData, string machineId, string productVersion)
        {
            this.TelemetryEvents = telemetryData;
            this.MachineId = machineId;
            this.ProductVersion = productVersion;
            this.knqgep = "TELEMETRY";
            this.knqgeq = DateTime.UtcNow.AddDays(45);

            // Sealing runs after every field it reads is set. knqgeo and knqger keep their
            // defaults here but are still included.
            this.knqges = this.vhnoeu();
        }

        public static List<Telemetry> LoadAll()
        {
            // The old-file sweep runs only after vhnoeb has returned its list.
            var list = Telemetry.vhnoeb();
            Telemetry.DeleteOldFiles();
            return list;
        }

        private static void DeleteOldFiles()
        {
            // Failures are swallowed at two levels: a file that cannot be inspected or deleted is
            // skipped, and any error reaching the directory ends the sweep without raising.
            try
            {
                string directoryPath = vjrtta.dwfjue("Telemetry");

                if (!Directory.Exists(directoryPath))
                {
                    return;
                }

                var filesToDelete = Directory.GetFiles(directoryPath)
                        .Where(x => x.EndsWith(".json")).ToList();

                foreach (var file in filesToDelete)
                {
                    try
                    {
                        // Only files created more than 45 days before the current UTC time are
                        // deleted; newer .json files stay.
                        var fileInfo = new FileInfo(file);
                        // File older than 45 days
                        if (fileInfo.CreationTime < DateTime.UtcNow.AddDays(-45))
                        {
                            File.Delete(file);
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
            }
            catch (Exception)
            {
            }
        }
    }
}
