using System;
using System.Buffers.Text;
using System.Buffers;
using System.Buffers.Binary;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks.Sources;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Numerics;
using System.Management;
using Newtonsoft.Json;
using EvtaLiaware.Licenses.Common.Data;

#nullable enable
namespace Iron.Ocr.Extensions {
/// <summary>
/// Table record for a license-key notice with an active window and an optional block rule; every
/// key field has a default, so a new instance is storable as is.
/// </summary>
internal class vjrttu:
#pragma warning disable CS1574, CS1584, CS1581, CS1580
Azure.Data.Tables.zy,vjrtsu{private string licenseKey;
private string message;
private string partitionKey=vjruao.xybvff(64456);
private string rowKey=NewRowKey();
private DateTimeOffset?timestamp=new DateTimeOffset?(DateTimeOffset.UtcNow);
private Azure.ek eTag=Azure.ek.All;
/// <summary>
/// Starts at the first day of a fixed year in UTC, the same date that GetMappedBlockType treats as
/// "no start set".
/// </summary>
private DateTime dateFrom=DateTime.SpecifyKind(new DateTime(vjruap.xybvfi(1157),1,1),DateTimeKind.Utc);
/// <summary>
/// DateTime.MaxValue marked UTC means the notice never expires unless a later value is set.
/// </summary>
private DateTime dateTo=DateTime.SpecifyKind(DateTime.MaxValue,DateTimeKind.Utc);
private BlockType?blockType;
/// <summary>
/// Represents the license key associated with the product.
/// </summary>
[JsonProperty("LicenseKey")]
public string xukqcz{
get{
return licenseKey;
}set{
licenseKey=value;
}
}
/// <summary>
/// Message to attach to the license.
/// </summary>
[JsonProperty("Message")]
public string ahecke{
get{
return message;
}set{
message=value;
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
/// The date the message becomes active
/// </summary>
[JsonProperty("DateFrom")]
public DateTime aheckf{
get{
return dateFrom;
}set{
dateFrom=value;
}
}
/// <summary>
/// The date the message expires
/// </summary>
[JsonProperty("DateTo")]
public DateTime aheckg{
get{
return dateTo;
}set{
dateTo=value;
}
}
/// <summary>
/// The type of block to apply if the message is triggered
/// </summary>
[JsonProperty("BlockType")]
public BlockType?aheckh{
get{
return blockType;
}set{
blockType=value;
}
}
/// <summary>
/// Returns the mapped blocktype
/// </summary>
private BlockType GetMappedBlockType(){
// An explicit block type always wins; the date checks below apply only when none is stored.
if(aheckh.HasValue)return aheckh.Value;
DateTime minDate=new DateTime(vjruap.xybvfi(1157),1,1,0,0,0,DateTimeKind.Utc);
DateTime maxDate=new DateTime(vjruap.xybvfi(1158),vjruap.xybvfi(36),vjruap.xybvfi(31),vjruap.xybvfi(46),vjruap.xybvfi(153),vjruap.xybvfi(153),DateTimeKind.Utc);
// Compares calendar dates only, so any time of day on the default start date still counts as
// unset.
bool startsAtMin=aheckf.Date==minDate.Date;
// Uses >= so a DateTo at or after the upper bound, including the DateTime.MaxValue default, counts
// as open-ended.
bool endsAtMax=aheckg.Date>=maxDate.Date;
// Only a notice with both ends left at their defaults maps to this fixed block type; any narrowed
// window falls through to the enum default.
if(startsAtMin&&endsAtMax)return (BlockType)vjruap.xybvfi(4);
return default(BlockType);
}
/// <summary>
/// Returns a new guid string
/// </summary>
private static string NewRowKey(){
// A fresh GUID per instance keeps row keys from colliding within the fixed partition set above.
return Guid.NewGuid().ToString();
}
}
#pragma warning restore CS1574, CS1584, CS1581, CS1580
}
