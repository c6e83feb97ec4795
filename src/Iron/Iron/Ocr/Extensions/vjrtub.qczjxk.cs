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
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Numerics;
using System.Reflection;
using System.Management;
using Newtonsoft.Json;

#nullable enable
#pragma warning disable CS1591
namespace Iron.Ocr.Extensions {
/// <summary>
/// Generic base record where T is the concrete type; each closed T has its own partition key and
/// JSON helpers.
/// </summary>
internal abstract class vjrtub<T>:
#pragma warning disable CS1574, CS1584, CS1581, CS1580
Azure.Data.Tables.zy,vjrtsu{private string productName=string.Empty;
private string productVersion=string.Empty;
/// <summary>
/// Every instance of T starts in the same partition, named after its table, which keeps revisions
/// of one type together.
/// </summary>
private string partitionKey=xukqcw;
private string rowKey=Guid.NewGuid().ToString();
private DateTimeOffset?timestamp=new DateTimeOffset?(DateTimeOffset.UtcNow);
private Azure.ek eTag=Azure.ek.All;
private string licenseKey=string.Empty;
/// <summary>
/// Gets the table name for the implemented vjrtub.
/// </summary>
[JsonIgnore]
public static string xukqcw{
get{
// The attribute is looked up on T, not on the runtime type, so a further subclass does not change
// the result.
object[]attributes=typeof(T).GetCustomAttributes(typeof(vjrtui),inherit:true);
if(attributes.Length==0){
// With no attribute the bare type name is used, so renaming T changes the table and partition it
// maps to.
return typeof(T).Name;
}
// With several attributes only the first is used, and their order is not guaranteed.
return ((vjrtui)attributes.First()).gcqfan;
}
}
[JsonProperty(PropertyName="ProductName")]
public string xukqcy{
get{
return productName;
}set{
productName=value;
}
}
[JsonProperty(PropertyName="ProductVersion")]
public string xukqcx{
get{
return productVersion;
}set{
productVersion=value;
}
}
/// <summary>
/// PartitionKey is kept to a single value for all instances of a license key revision.
/// This makes retrieval quick.
/// </summary>
[JsonProperty(PropertyName="PartitionKey")]
public string PartitionKey{
get{
return partitionKey;
}set{
partitionKey=value;
}
}
/// <summary>
/// RowKey is unique per license key revision.
/// </summary>
[JsonProperty(PropertyName="RowKey")]
public string RowKey{
get{
return rowKey;
}set{
rowKey=value;
}
}
[JsonProperty(PropertyName="Timestamp")]
public DateTimeOffset?Timestamp{
get{
return timestamp;
}set{
timestamp=value;
}
}
[JsonProperty(PropertyName="ETag")]
public Azure.ek ETag{
get{
return eTag;
}set{
eTag=value;
}
}
[JsonProperty(PropertyName="LicenseKey")]
public string xukqcz{
get{
return licenseKey;
}set{
licenseKey=value;
}
}
/// <summary>
/// Converts a Json string into a vjrtub. Throws exceptions.
/// </summary>
public static T rkolii(string json){
return JsonConvert.DeserializeObject<T>(json);
}
/// <summary>
/// Converts a Json string into a list of vjrtubs. Throws exceptions.
/// </summary>
public static List<T>rkolij(string json){
return JsonConvert.DeserializeObject<List<T>>(json);
}
/// <summary>
/// Converts a Json string into a list of vjrtubs. Null if failed.
/// </summary>
public static List<T>rkolik(string json){
// Tries the list form first, since a JSON array would fail as a single object.
try{
return rkolij(json);
}catch{
}
try{
T single=rkolii(json);
// A top-level JSON null yields an empty list rather than a list with one null entry.
return (single!=null)?new List<T>{single}:new List<T>();
}catch{
// Both parse attempts failed, so null here means unparseable input, distinct from the empty list
// above.
return null;
}
}
/// <summary>
/// Converts to a JSON string.
/// </summary>
/// <param name="indented">if set to <c>true</c> the JSON is indented.</param>
public string rkolil(bool indented=false){
// Cast to object so the serializer sees the runtime subtype and includes its extra properties.
return JsonConvert.SerializeObject((object)this,indented?Newtonsoft.Json.Formatting.Indented:Newtonsoft.Json.Formatting.None);
}
/// <summary>
/// Converts to a JSON string.
/// </summary>
/// <param name="indented">if set to <c>true</c> the JSON is indented.</param>
public static string rkolim(List<T>entities,bool indented=false){
return JsonConvert.SerializeObject((object)entities,indented?Newtonsoft.Json.Formatting.Indented:Newtonsoft.Json.Formatting.None);
}
/// <summary>
/// Returns the properties of this object as a JSON string.
/// </summary>
public override string ToString(){
// Always the compact form; call rkolil(true) for readable output.
return rkolil(false);
}
}
#pragma warning restore CS1574, CS1584, CS1581, CS1580
}
#pragma warning restore CS1591
