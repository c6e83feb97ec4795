using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Represents a set of information about the machine on which the program is running.
/// This class includes the machine name, OS version, and the user name.
/// </summary>
[TablePartition("MachineInformation")]
internal class MachineInformation
{
    [JsonProperty("MachineName")]
    public string MachineName
    {
        get { return machineName; }
        set { machineName = value; }
    }

    [JsonProperty("OSVersion")]
    public string OSVersion
    {
        get { return osVersion; }
        set { osVersion = value; }
    }

    [JsonProperty("UserName")]
    public string UserName
    {
        get { return userName; }
        set { userName = value; }
    }

    private string machineName;

    private string osVersion;

    private string userName;

    /// <summary>
    /// Machine Information for telemetry.
    /// </summary>
    public MachineInformation()
    {
        // Captured once, at construction. On deserialization this constructor runs first, and
        // values from the JSON then overwrite these.
        MachineName = Environment.MachineName;
        OSVersion = Environment.OSVersion.ToString();
        UserName = Environment.UserName;
    }

    /// <summary>
    /// Serializes the machine information to an indented JSON string.
    /// </summary>
    public override string ToString()
    {
        // Indented output for readability.
        return JsonConvert.SerializeObject(this, Formatting.Indented);
    }
}
