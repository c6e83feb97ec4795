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

#nullable enable
namespace Iron.Ocr.Extensions {
/// <summary>
/// Human-friendly summary of a license key.
/// </summary>
internal class vjrttx{
private string productName;
private string customerOrderInfo;
private string licenseType;
private string expiryString;
private bool keyExpired;
/// <summary>
/// Returns a string value indicating the name of the product involved.
/// </summary>
[JsonProperty("ProductName")]
public string jjehtt{
get{
return productName;
}set{
productName=value;
}
}
/// <summary>
/// Order Info as provided by the customer when the license was created.
/// </summary>
[JsonProperty("CustomerOrderInfo")]
public string jjehtu{
get{
return customerOrderInfo;
}set{
customerOrderInfo=value;
}
}
/// <summary>
/// Returns a string value representing the type of license.
/// </summary>
[JsonProperty("LicenseType")]
public string jjehtv{
get{
return licenseType;
}set{
licenseType=value;
}
}
/// <summary>
/// Returns a string representation of DateTime value that specifies when the license key will expire.
/// </summary>
[JsonProperty("ExpiryString")]
public string jjehtw{
get{
return expiryString;
}set{
expiryString=value;
}
}
/// <summary>
/// Determines if the license has expired or not.
/// </summary>
[JsonProperty("KeyExpired")]
public bool jjehtx{
get{
return keyExpired;
}set{
keyExpired=value;
}
}
/// <summary>
/// Returns a JSON String representation of this license key
/// </summary>
public override string ToString(){
// Indented JSON of every property, including CustomerOrderInfo, so watch where this text is
// logged.
return JsonConvert.SerializeObject(this,Newtonsoft.Json.Formatting.Indented);
}
/// <summary>
/// Gets this licensekeyInfo object as a string
/// </summary>
public string yslxwe(bool blue=false){
// The flag only picks which of two fixed fragments goes between the license type and the expiry
// text; the other fields appear in a fixed order.
return $"{vjruao.xybvff(64511)}{jjehtt}{vjruao.xybvff(64482)}{jjehtu}{vjruao.xybvff(63491)}{jjehtv}{vjruao.xybvff(63548)}{(blue?vjruao.xybvff(63520):vjruao.xybvff(63540))}{vjruao.xybvff(63580)}{jjehtw}";
}
}
#pragma warning restore CS1574, CS1584, CS1581, CS1580
}
