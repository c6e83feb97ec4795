/*
 * Batches telemetry events with a machine id and product version into an encrypted file under the
 * "Telemetry" attribute, and each instance gets a time-and-GUID file name. The constructor sets a
 * fixed product id and a future timestamp, then hashes everything. IsFormatValid recomputes that
 * hash and requires at least one event. GetCachedTelemetryData loads all stored batches, then
 * deletes old ".data" files from the persistent telemetry folder and ignores any errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EvtaLiaware.Logger;
using EvtaLiaware.Shared;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [IronFileManagerAttribute("Telemetry")]
    [TypeOperationsVariant(false)]
    internal class IpiTelemetry : IpiEncryptedBaseFile<IpiTelemetry>
    {
        private List<IpiTelemetryEvent> _TelemetryEvents;
        private string _MachineId;
        private string _ProductVersion;

        [JsonProperty("TelemetryEvents")]
        public List<IpiTelemetryEvent> TelemetryEvents
        {
            get
            {
                return _TelemetryEvents;
            }
            set
            {
                _TelemetryEvents = value;
            }
        }

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get
            {
                return _MachineId;
            }
            set
            {
                _MachineId = value;
            }
        }

        [JsonProperty("ProductVersion")]
        public string ProductVersion
        {
            get
            {
                return _ProductVersion;
            }
            set
            {
                _ProductVersion = value;
            }
        }

        /// <summary>
        /// Each new instance, including one made by the parameterless constructor, gets its own
        /// name from GenerateFilename.
        /// </summary>
        private string _FilePathName = GenerateFilename();

        public IpiTelemetry()
        {
        }

        public IpiTelemetry(List<IpiTelemetryEvent> _telemetryEvents, string _machineId, string _productVersion)
        {
            TelemetryEvents = _telemetryEvents;
            MachineId = _machineId;
            ProductVersion = _productVersion;
            // The fixed product id and a ServerTimeStamp 30 days past the current UTC time are set
            // before hashing, so both are covered by _Hash.
            productId = "PRODUCT_ID";
            ServerTimeStamp = DateTime.UtcNow.AddDays(30);
            _Hash = CalculateHash();
        }

        [JsonIgnore]
        public override bool IsFormatValid
        {
            get
            {
                // No id field is required here: a non-empty event list and a matching hash are
                // enough.
                if (TelemetryEvents != null && TelemetryEvents.Count > 0 && _Hash != null)
                {
                    if (_Hash == CalculateHash())
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }

        [JsonIgnore]
        public override string FileRelFilePathName
        {
            get
            {
                return _FilePathName;
            }
            set
            {
                _FilePathName = value;
            }
        }

        public static List<IpiTelemetry> GetCachedTelemetryData()
        {
            // Stored batches are read before the cleanup runs, so the list is loaded before any
            // file is deleted.
            List<IpiTelemetry> list = IpiEncryptedBaseFile<IpiTelemetry>.RetrieveData();
            CleanUpUnfinishedTelemetry();
            return list;
        }

        private static string GenerateFilename()
        {
            DateTime val = DateTime.Now;
            Guid guid = Guid.NewGuid();
            // The "N" format gives 32 hex digits without hyphens; the first 13 follow the local
            // time text, which keeps names created at the same moment distinct.
            string alias = guid.ToString("N").Substring(0, 13);
            return $"{val}_{alias}";
        }

        private static void CleanUpUnfinishedTelemetry()
        {
            try
            {
                string ipiPersistentTelemetryFolder = IpiFolders.GetPersistentFolder("Telemetry");
                if (!Directory.Exists(ipiPersistentTelemetryFolder))
                {
                    // If the folder does not exist, there is nothing to clean.
                    return;
                }
                List<string> list = (from file in Directory.GetFiles(ipiPersistentTelemetryFolder)
                                     where file.EndsWith(".data")
                                     select file).ToList();
                foreach (string item in list)
                {
                    try
                    {
                        FileInfo fileInfo = new FileInfo(item);
                        // Files created more than 7 days before now are deleted. A failure on one
                        // file is ignored so the rest are still checked, and the outer catch
                        // ignores failures while listing the folder.
                        if (fileInfo.CreationTime < DateTime.UtcNow.AddDays(-7))
                        {
                            File.Delete(item);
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

        public override string CalculateHash()
        {
            StringBuilder sb = new StringBuilder();
            if (TelemetryEvents != null)
            {
                foreach (IpiTelemetryEvent telemetryEvent in TelemetryEvents)
                {
                    sb.Append(telemetryEvent.EventType);
                    sb.Append(telemetryEvent.EventName);
                    // Each event's type, name and time in ticks are part of the hash.
                    sb.Append(telemetryEvent.DateTime.Ticks);
                    if (telemetryEvent.TelemetryData != null)
                    {
                        Dictionary<string, object> telemetryData = telemetryEvent.TelemetryData;
                        // Sorting by key makes the hash independent of dictionary enumeration
                        // order. Values are added as ToString text, and null values add nothing.
                        IOrderedEnumerable<KeyValuePair<string, object>> orderedEnumerable = telemetryData.OrderBy((KeyValuePair<string, object> dictionaryKeyValue) => dictionaryKeyValue.Key);

                        foreach (var item in orderedEnumerable)
                        {
                            sb.Append(item.Key);
                            sb.Append(item.Value == null ? null : item.Value.ToString());
                        }
                    }
                }
            }
            // The MachineId property and the base machineId are hashed as separate fields.
            sb.Append(MachineId);
            sb.Append(ProductVersion);
            sb.Append(machineId);
            sb.Append(productId);
            sb.Append(ServerTimeStamp);
            sb.Append(_CreationDateTime);
            return IpoObfuscation.CalculateHashString(sb.ToString());
        }
    }
}
