/*
 * Batches xxbqdr events with a machine id and product version, keyed by local time plus a random
 * suffix so that each instance gets its own key. The full constructor sets fixed bntpyc text and a
 * bntpyd three days ahead, then seals everything into bntpyf through xioeno. yonsrx recomputes
 * that seal, compares it and requires at least one event. LoadAll fetches the stored records
 * through dulbkt and then deletes .cache files older than two days from the directory that
 * xxbqcq.cleago resolves for "Cache".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [xxbqdv("Telemetry")]
    [xxbqdw(false)]
    class Telemetry : xxbqdu<Telemetry>
    {
        private string key = CreateKey();
        private List<xxbqdr> telemetryEvents;
        private string machineId;
        private string productVersion;

        [JsonProperty("TelemetryEvents")]
        public List<xxbqdr> TelemetryEvents
        {
            get
            {
                return telemetryEvents;
            }
            set
            {
                telemetryEvents = value;
            }
        }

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

        [JsonProperty("ProductVersion")]
        public string ProductVersion
        {
            get
            {
                return productVersion;
            }
            set
            {
                productVersion = value;
            }
        }

        [JsonIgnore]
        public override bool yonsrx
        {
            get
            {
                return TelemetryEvents?.Count > 0 && !string.IsNullOrEmpty(bntpyf)
                                         && bntpyf == xioeno();
            }
        }

        [JsonIgnore]
        public override string yonsry
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }

        private static string CreateKey()
        {
            var now = DateTime.Now;
            var guid = Guid.NewGuid();
            // The first 13 of the 32 hex digits in the GUID's "N" form. They make keys created at
            // the same local time distinct.
            var suffix = guid.ToString("N").Substring(0, 13);
            // now is rendered in the current culture's default date and time pattern.
            return string.Format($"{now}_{suffix}");
        }

        public Telemetry() { }

        public Telemetry(List<xxbqdr> events, string machineId, string productVersion)
        {
            TelemetryEvents = events;
            MachineId = machineId;
            ProductVersion = productVersion;
            bntpyc = "{ 'mode': 'normal' }";
            // Set to three days after the current UTC time.
            bntpyd = DateTime.UtcNow.AddDays(3);
            bntpyf = xioeno();
        }

        public static List<Telemetry> LoadAll()
        {
            var items = xxbqdu<Telemetry>.dulbkt();
            // Cleanup runs only after the records are fetched, and DeleteOldCacheFiles swallows
            // every exception, so its failures never reach the caller.
            DeleteOldCacheFiles();
            return items;
        }

        public override string xioeno()
        {
            var builder = new StringBuilder();

            if (TelemetryEvents != null)
            {
                foreach (var telemetryEvent in TelemetryEvents)
                {
                    builder.Append(telemetryEvent.mksyvr);
                    builder.Append(telemetryEvent.mksyvs);
                    // The timestamp is added as its Ticks count, so this part of the seal does not
                    // depend on culture-specific date formatting.
                    builder.Append(telemetryEvent.mksyvu.Ticks);

                    if (telemetryEvent.mksyvt != null)
                    {
                        // Properties are sorted by key, so the same set of properties yields the
                        // same text whatever order they are stored in.
                        foreach (var property in telemetryEvent.mksyvt.OrderBy(e => e.Key))
                        {
                            builder.Append(property.Key);
                            builder.Append(property.Value);
                        }
                    }
                }
            }

            builder.Append(MachineId);
            builder.Append(ProductVersion);
            builder.Append(bntpyc);
            builder.Append(bntpyb);
            builder.Append(bntpyd);
            builder.Append(bntpye);

            return xxbqcj.eqpkse(builder.ToString());
        }

        private static void DeleteOldCacheFiles()
        {
            // The outer catch makes the whole cleanup best-effort: any failure to resolve or list
            // the directory ends it silently.
            try
            {
                var directory = xxbqcq.cleago("Cache");

                if (!Directory.Exists(directory))
                {
                    return;
                }

                var files = Directory.GetFiles(directory).Where(e => e.EndsWith(".cache")).ToList();

                foreach (var file in files)
                {
                    try
                    {
                        var fileInfo = new FileInfo(file);
                        // A file is deleted when its CreationTime is more than two days before
                        // DateTime.UtcNow. If one file fails, the inner catch lets the loop
                        // continue with the next.
                        if (fileInfo.CreationTime < DateTime.UtcNow.AddDays(-2))
                        {
                            File.Delete(file);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}
