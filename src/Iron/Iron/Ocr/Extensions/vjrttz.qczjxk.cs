/*
 * Holds one record made of a license key, product name, detail text, a count and a bag of extra
 * named values, next to the PartitionKey, RowKey, Timestamp and ETag properties of a table row.
 * Each property only reads and writes its own backing field, with no checks.
 */
using System;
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
using System.Linq.Expressions;
using System.Numerics;
using System.Management;

#nullable enable
#pragma warning disable CS1591
namespace Iron.Ocr.Extensions {
internal class vjrttz:
#pragma warning disable CS1574, CS1584, CS1581, CS1580
vjrtso,Azure.Data.Tables.zy{private string partitionKey;
/// <summary>
/// Each new instance gets a fresh GUID string as its row key, so rows built without one still get
/// distinct keys. The partition key has no default and stays null until it is set.
/// </summary>
private string rowKey=Guid.NewGuid().ToString();
private DateTimeOffset?timestamp;
private Azure.ek eTag;
private string licenseKey;
private string productName;
private string detail;
private int count;
/// <summary>
/// Starts empty so values can be added without a null check, though the setter still accepts null.
/// </summary>
private Dictionary<string,object>properties=new Dictionary<string,object>();
public string PartitionKey{
get{
return partitionKey;
}set{
partitionKey=value;
}
}
public string RowKey{
get{
return rowKey;
}set{
rowKey=value;
}
}
public DateTimeOffset?Timestamp{
get{
return timestamp;
}set{
timestamp=value;
}
}
public Azure.ek ETag{
get{
return eTag;
}set{
eTag=value;
}
}
public string xukqcz{
get{
return licenseKey;
}set{
licenseKey=value;
}
}
public string xukqcy{
get{
return productName;
}set{
productName=value;
}
}
public string jovcvr{
get{
return detail;
}set{
detail=value;
}
}
public int jovcvs{
get{
return count;
}set{
count=value;
}
}
public Dictionary<string,object>jovcvt{
get{
return properties;
}set{
properties=value;
}
}
}
#pragma warning restore CS1574, CS1584, CS1581, CS1580
}
#pragma warning restore CS1591
