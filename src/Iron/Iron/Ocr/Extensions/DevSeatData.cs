/*
 * Gathers the current machine's runtime details and license and product data into one
 * developer-seat record for table storage, serialized to JSON under fixed property names. Create
 * is the only code that fills it: it reads framework, architecture and processor values from the
 * runtime, takes the machine, project and custom-data values from EnvironmentInfo, and builds an
 * OS description through GetOsInformation. Partition key, row key and timestamp come from the base
 * class initializers, so the partition is "DevSeatData" from the attribute.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Represents developer seat data.
/// </summary>
[TablePartition("DevSeatData")]
internal class DevSeatData : TableEntityBase<DevSeatData>
{
    [JsonProperty(PropertyName = "DotnetVersion")]
    public string DotnetVersion
    {
        get { return dotnetVersion; }
        set { dotnetVersion = value; }
    }

    [JsonProperty(PropertyName = "OsArchitecture")]
    public string OsArchitecture
    {
        get { return osArchitecture; }
        set { osArchitecture = value; }
    }

    [JsonProperty(PropertyName = "ProcessorCount")]
    public int ProcessorCount
    {
        get { return processorCount; }
        set { processorCount = value; }
    }

    [JsonProperty(PropertyName = "ProcessorArchitecture")]
    public string ProcessorArchitecture
    {
        get { return processorArchitecture; }
        set { processorArchitecture = value; }
    }

    [JsonProperty(PropertyName = "MachineId")]
    public string MachineId
    {
        get { return machineId; }
        set { machineId = value; }
    }

    [JsonProperty(PropertyName = "IpAddress")]
    public string IpAddress
    {
        get { return ipAddress; }
        set { ipAddress = value; }
    }

    [JsonProperty(PropertyName = "ProjectId")]
    public string ProjectId
    {
        get { return projectId; }
        set { projectId = value; }
    }

    [JsonProperty("OsInformation")]
    public string OsInformation
    {
        get { return osInformation; }
        set { osInformation = value; }
    }

    [JsonProperty("Location")]
    public string Location
    {
        get { return location; }
        set { location = value; }
    }

    [JsonProperty("TimeZone")]
    public string TimeZone
    {
        get { return timeZone; }
        set { timeZone = value; }
    }

    [JsonProperty(PropertyName = "CustomData")]
    public string CustomData
    {
        get { return customData; }
        set { customData = value; }
    }

    /// <summary>
    /// Every string field starts as an empty string, so properties Create does not set, such as
    /// IpAddress, Location and TimeZone, serialize as "" rather than null unless assigned later.
    /// </summary>
    private string dotnetVersion = "";

    private string osArchitecture = "";

    /// <summary>
    /// With no initializer, a record deserialized without ProcessorCount reads 0.
    /// </summary>
    private int processorCount;

    private string processorArchitecture = "";

    private string machineId = "";

    private string ipAddress = "";

    private string projectId = "";

    private string osInformation = "";

    private string location = "";

    private string timeZone = "";

    private string customData = "";

    /// <summary>
    /// Default constructor necessary for JSON deserialization.
    /// </summary>
    public DevSeatData()
    {
    }

    /// <summary>
    /// Collects environment and developer seat data for the given license key and product.
    /// </summary>
    public static DevSeatData Create(string licenseKey, ProductInfo product)
    {
        // The product must not be null, because its Name and Assembly are read directly;
        // ProductVersion becomes "" when the assembly name carries no version.
        DevSeatData returned = new DevSeatData()
        {
            DotnetVersion = RuntimeInformation.FrameworkDescription ?? "",
            OsArchitecture = RuntimeInformation.OSArchitecture.ToString() ?? "",
            ProcessorCount = Environment.ProcessorCount,
            ProcessorArchitecture = RuntimeInformation.ProcessArchitecture.ToString() ?? "",
            MachineId = EnvironmentInfo.GetMachineId(),

            LicenseKey = licenseKey,
            ProductName = product.Name,
            ProductVersion = new AssemblyName(product.Assembly.FullName)?.Version?.ToString() ?? "",
            OsInformation = GetOsInformation(),
            ProjectId = EnvironmentInfo.GetProjectId(),
            CustomData = EnvironmentInfo.GetCustomData()
        }; 

        return returned;
    }

    /// <summary>
    /// Replaces the base class's compact JSON with indented output, with the same property names.
    /// </summary>
    public override string ToString()
    {
        return JsonConvert.SerializeObject(this, Formatting.Indented);
    }

    private static string GetOsInformation()
    {
        var ver = OsVersionInfo.GetCurrent();
        // Without structured version data, the runtime's own OS version string is used instead.
        if (ver == null) return Environment.OSVersion.ToString();

        // The format taking three arguments is used only when Edition is non-empty; otherwise only
        // platform and version go into the text.
        return !string.IsNullOrEmpty(ver.Edition) ? string.Format(StringTable.Get(14425), ver.Platform, ver.Version, ver.Edition) : string.Format(StringTable.Get(14411), ver.Platform, ver.Version);
    }
}
