/*
 * JSON shapes exchanged with the license server, mapped through Newtonsoft.Json attributes. The
 * integer limits default to zero when a property is absent.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions;

internal class LicenseVerification
{
    [JsonProperty("LicenseKey")] public string LicenseKey { get; set; }
    [JsonProperty(PropertyName = "DevLimit")] public int DevLimit { get; set; }
    [JsonProperty(PropertyName = "LocationLimit")] public int LocationLimit { get; set; }
    [JsonProperty(PropertyName = "ProjectLimit")] public int ProjectLimit { get; set; }
    /// <summary>
    /// Stays empty rather than null when the JSON omits the property; an explicit JSON null still
    /// sets it to null.
    /// </summary>
    [JsonProperty(PropertyName = "UpgradeURL")] public string UpgradeUrl { get; set; } = "";
}

internal class LicenseServerResponse
{
    [JsonProperty("LicenseKey")] public string LicenseKey { get; set; }
    [JsonProperty("DevLimit")] public int DevLimit { get; set; }
    [JsonProperty("ProjectLimit")] public int ProjectLimit { get; set; }
    [JsonProperty("LocationLimit")] public int LocationLimit { get; set; }
    /// <summary>
    /// Starts as an empty list, so a response without Machines can be enumerated without a null
    /// check.
    /// </summary>
    [JsonProperty("Machines")] public List<LicenseMachine> Machines { get; set; } = new List<LicenseMachine>();

    /// <summary>
    /// Malformed JSON throws a Newtonsoft exception, and a JSON null literal returns null instead
    /// of a list.
    /// </summary>
    public static List<LicenseServerResponse> ParseList(string json) => JsonConvert.DeserializeObject<List<LicenseServerResponse>>(json);
}

internal class LicenseMachine
{
    [JsonProperty("MachineId")] public string MachineId { get; set; }
    [JsonProperty("MachineName")] public string MachineName { get; set; }
    [JsonProperty("IpAddress")] public string IpAddress { get; set; }
    [JsonProperty("OSVersion")] public string OSVersion { get; set; }
    /// <summary>
    /// Nullable, so a missing or null timestamp deserializes without error.
    /// </summary>
    [JsonProperty("Timestamp")] public DateTimeOffset? Timestamp { get; set; }
    [JsonProperty("Status")] public string Status { get; set; }
}
