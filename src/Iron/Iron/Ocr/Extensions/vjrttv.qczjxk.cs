using System;
using System.Linq;
using System.Buffers.Text;
using System.Buffers;
using System.Buffers.Binary;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks.Sources;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Numerics;
using System.Management;
using Newtonsoft.Json;

#nullable enable
namespace Iron.Ocr.Extensions {
/// <summary>
/// Table record for per-key usage limits, upgrade link, whitelist flag, status and block date.
/// </summary>
internal class vjrttv:
#pragma warning disable CS1574, CS1584, CS1581, CS1580
Azure.Data.Tables.zy,vjrtsu{private string licenseKey;
/// <summary>
/// Partition key comes from the creation time in UTC, so records made in the same time bucket share
/// a partition.
/// </summary>
private string partitionKey=NewPartitionKey();
private string rowKey=NewRowKey();
private DateTimeOffset?timestamp=new DateTimeOffset?(DateTimeOffset.UtcNow);
private Azure.ek eTag=Azure.ek.All;
private int?devLimit;
private int?locationLimit;
private int?projectLimit;
/// <summary>
/// Starts as an empty string rather than null, so the serialized record always carries a string
/// here.
/// </summary>
private string upgradeUrl="";
private DateTimeOffset?emailSentAt;
private bool whitelist;
private string whitelistReason;
/// <summary>
/// Holds the enum default, not null, until set; a null status only appears if it is set or read in
/// as null.
/// </summary>
private vjrttw?status=default(vjrttw);
private DateTimeOffset?blockDate;
[JsonProperty("LicenseKey")]
public string xukqcz{
get{
return licenseKey;
}set{
licenseKey=value;
}
}
[JsonProperty("PartitionKey")]
public string PartitionKey{
get{
return partitionKey;
}set{
partitionKey=value;
}
}
[JsonProperty("RowKey")]
public string RowKey{
get{
return rowKey;
}set{
rowKey=value;
}
}
[JsonProperty("Timestamp")]
public DateTimeOffset?Timestamp{
get{
return timestamp;
}set{
timestamp=value;
}
}
[JsonProperty("ETag")]
public Azure.ek ETag{
get{
return eTag;
}set{
eTag=value;
}
}
/// <summary>
/// Dev Limit
/// </summary>
[JsonProperty(PropertyName="DevLimit")]
public int?oxkwee{
get{
return devLimit;
}set{
devLimit=value;
}
}
/// <summary>
/// Location Limit
/// </summary>
[JsonProperty(PropertyName="LocationLimit")]
public int?oxkwef{
get{
return locationLimit;
}set{
locationLimit=value;
}
}
/// <summary>
/// Project Limit
/// </summary>
[JsonProperty(PropertyName="ProjectLimit")]
public int?oxkweg{
get{
return projectLimit;
}set{
projectLimit=value;
}
}
/// <summary>
/// URL for self service upgrade
/// </summary>
[JsonProperty(PropertyName="UpgradeURL")]
public string oxkweh{
get{
return upgradeUrl;
}set{
upgradeUrl=value;
}
}
/// <summary>
/// When the customer was emailed
/// </summary>
[JsonProperty(PropertyName="EmailSentAt")]
public DateTimeOffset?oxkwei{
get{
return emailSentAt;
}set{
emailSentAt=value;
}
}
/// <summary>
/// Whether the license is whitelisted
/// </summary>
[JsonProperty(PropertyName="Whitelist")]
public bool oxkwej{
get{
return whitelist;
}set{
whitelist=value;
}
}
/// <summary>
/// Reason the license is whitelisted
/// </summary>
[JsonProperty(PropertyName="WhitelistReason")]
public string oxkwek{
get{
return whitelistReason;
}set{
whitelistReason=value;
}
}
/// <summary>
/// License status
/// </summary>
[JsonProperty(PropertyName="Status")]
[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public vjrttw?oxkwel{
get{
return status;
}set{
status=value;
}
}
/// <summary>
/// Allows us to block a license from a specific date
/// </summary>
[JsonProperty(PropertyName="BlockDate")]
public DateTimeOffset?oxkwem{
get{
return blockDate;
}set{
blockDate=value;
}
}
/// <summary>
/// Returns the current UTC time formatted as a partition key
/// </summary>
private static string NewPartitionKey(){
return DateTime.UtcNow.ToString(vjruao.xybvff(64452));
}
/// <summary>
/// Returns a guid string
/// </summary>
private static string NewRowKey(){
return Guid.NewGuid().ToString();
}
/// <summary>
/// Builds and returns a list of entities from the specified json string
/// </summary>
public static List<vjrttv>alhdut(string json){
// Returns null for the JSON literal null, and throws on malformed JSON or when the top level is
// not an array.
return JsonConvert.DeserializeObject<List<vjrttv>>(json);
}
}
#pragma warning restore CS1574, CS1584, CS1581, CS1580
}
