using System.Buffers.Text;
using System.Buffers;
using System.Buffers.Binary;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks.Sources;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Numerics;
using System.Management;
using Newtonsoft.Json;

#nullable enable
namespace Iron.Ocr.Extensions {
/// <summary>
/// License usage limits and current counts.
/// </summary>
internal class vjrtty{
/// <summary>
/// Each limit pairs with the matching count; null means the value was not supplied, not that it is
/// zero.
/// </summary>
private int?devLimit;
private int?devCount;
private int?locationLimit;
private int?locationCount;
private int?projectLimit;
private int?projectCount;
/// <summary>
/// Unlike the other usage record, this starts as null, not as an empty string.
/// </summary>
private string upgradeUrl;
/// <summary>
/// Maximum allowable Developer usage
/// </summary>
[JsonProperty("DevLimit")]
public int?analle{
get{
return devLimit;
}set{
devLimit=value;
}
}
/// <summary>
/// Current Developer usage
/// </summary>
[JsonProperty("DevCount")]
public int?anallf{
get{
return devCount;
}set{
devCount=value;
}
}
/// <summary>
/// Maximum allowable Location usage
/// </summary>
[JsonProperty("LocationLimit")]
public int?anallg{
get{
return locationLimit;
}set{
locationLimit=value;
}
}
/// <summary>
/// Current Location usage
/// </summary>
[JsonProperty("LocationCount")]
public int?anallh{
get{
return locationCount;
}set{
locationCount=value;
}
}
/// <summary>
/// Maximum allowable Project usage
/// </summary>
[JsonProperty("ProjectLimit")]
public int?analli{
get{
return projectLimit;
}set{
projectLimit=value;
}
}
/// <summary>
/// Current Project usage
/// </summary>
[JsonProperty("ProjectCount")]
public int?anallj{
get{
return projectCount;
}set{
projectCount=value;
}
}
/// <summary>
/// URL for upgrading the license
/// </summary>
[JsonProperty("UpgradeUrl")]
public string anallk{
get{
return upgradeUrl;
}set{
upgradeUrl=value;
}
}
}
#pragma warning restore CS1574, CS1584, CS1581, CS1580
}
