/*
 * Bundles lnaaya events with MachineId and ProductVersion under the "Telemetry" attribute,
 * protected by a check value. The constructor sets dgbqvt to lnaaxk.lnatjnm and dgbqvu to UtcNow
 * shifted by lnabdo.iciglx(37) days, then saves yieorx() in dgbqvw. pmlmyb accepts the record only
 * when it has events and the value still matches. LoadAll reads every stored record through mcjwfi
 * first and only then deletes aged files, so old files still appear in that load.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Iron.Ocr.Extensions
{
    [lnaaye("Telemetry")]
    [lnaayf(false)]
    internal class Telemetry : lnaayd<Telemetry>
    {
        [JsonProperty("TelemetryEvents")]
        public List<lnaaya> TelemetryEvents { get; set; } = default;

        [JsonProperty("MachineId")]
        public string MachineId { get; set; } = default;

        [JsonProperty("ProductVersion")]
        public string ProductVersion { get; set; } = default;

        [JsonIgnore]
        public override bool pmlmyb
        {
            get
            {
                // Verify event list
                if (TelemetryEvents?.Count > 0 && !string.IsNullOrEmpty(dgbqvw) && dgbqvw == yieorx())
                {
                   return true;
                }
                return false;
            }
        }

        [JsonIgnore]
        public override string pmlmyd
        {
            get {
                return cacheName; } 
            set {
                cacheName = value; }
        }

        /// <summary>
        /// Each instance gets its own name from the local time plus part of a new GUID, so
        /// instances created at the same moment still get different names.
        /// </summary>
        private string cacheName = genCacheName();

        private static string genCacheName()
        {
            var guid = Guid.NewGuid();
            // Keeps the first 8 characters of the GUID, formatted with lnaaxk.lnatkai.
            var guidPart = guid
                .ToString(lnaaxk.lnatkai)
                .Substring(0, 8);

            var cacheName =  string.Format(lnaaxk.lnatkax, DateTime.Now, guidPart);
            return cacheName;
        }
        
        /// <summary>
        /// For each event, appends bbqmcu, bbqmcv and the ticks of bbqmcx. The entries of bbqmcw
        /// are sorted by key first, so their enumeration order can't change the result. Null values
        /// add nothing. The record-level fields follow.
        /// </summary>
        public override string yieorx()
        {
            var sb = new StringBuilder();
            if (TelemetryEvents != null)
            {
                foreach (var se in TelemetryEvents)
                {
                    sb.Append(se.bbqmcu);
                    sb.Append(se.bbqmcv);
                    sb.Append(se.bbqmcx.Ticks);
                    if (se.bbqmcw != null)
                    {
                        foreach (var kv in se.bbqmcw.OrderBy(kv => kv.Key))
                        {
                            sb.Append(kv.Key);
                            sb.Append(kv.Value?.ToString());
                        }
                    }
                }
            }
            sb.Append(MachineId);
            sb.Append(dgbqvt);
            sb.Append(dgbqvu);
            sb.Append(dgbqvs);
            sb.Append(dgbqvv);
            sb.Append(ProductVersion);

            return lnaaws.ucqlas(sb.ToString());
        }

        public Telemetry() { }

        public Telemetry(List<lnaaya> telemetryEvents, string machineId, string productVersion)
        {
            TelemetryEvents = telemetryEvents;
            MachineId = machineId;
            ProductVersion = productVersion;
            dgbqvt = lnaaxk.lnatjnm;
            dgbqvu = DateTime.UtcNow.AddDays(lnabdo.iciglx(37));
            dgbqvw = yieorx();
        }

        public static List<Telemetry> LoadAll() 
        {
            List<Telemetry> q = lnaayd<Telemetry>.mcjwfi();
            DeleteOldFiles();
            return q;
        }

        private static void DeleteOldFiles()
        {
            try
            {
                var loc = lnaawz.sbwyvt(lnaaxk.lnatjoe);
                List<string> activeFiles = default;

                // The loop body runs once. It returns when the directory is missing; otherwise it
                // collects files ending in lnaaxk.lnatjnx and breaks.
                while (true)
                {
                    if (!Directory.Exists(loc)) return;
                    activeFiles = Directory
                        .GetFiles(loc)
                        .Where(u => u.EndsWith(lnaaxk.lnatjnx))
                        .ToList();
                    break;
                }
                
                // Each delete has its own catch, so one failing file doesn't stop the others. The
                // outer catch keeps directory errors from reaching LoadAll.
                foreach (var s in activeFiles)
                {
                    try
                    {
                        var f = new FileInfo(s);
                        // Deletes files whose UTC creation time is earlier than now shifted by
                        // lnabdo.iciglx(38) days.
                        if (f.CreationTimeUtc < DateTime.UtcNow.AddDays(lnabdo.iciglx(38)))
                            File.Delete(s);
                    }
                    catch { }
                }
            }
            catch { }
        }
    }
}
