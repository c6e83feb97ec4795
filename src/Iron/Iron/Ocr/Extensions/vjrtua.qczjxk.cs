/*
 * Holds a table row of three integer values and a text label, with PartitionKey, RowKey, Timestamp
 * and ETag properties; every property only reads and writes its backing field.
 */
using System;
using System.Buffers.Text;
using System.Buffers;
using System.Buffers.Binary;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks.Sources;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Numerics;
using System.Management;

#nullable enable
#pragma warning disable CS1591
namespace Iron.Ocr.Extensions {
internal class vjrtua:
#pragma warning disable CS1574, CS1584, CS1581, CS1580
Azure.Data.Tables.zy{private string partitionKey;
/// <summary>
/// No field has a default, so both keys stay null and the timestamp stays unset until a caller
/// assigns them, while the three integers start at zero.
/// </summary>
private string rowKey;
private DateTimeOffset?timestamp;
private Azure.ek eTag;
private int firstValue;
private int secondValue;
private int thirdValue;
private string label;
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
public int ueynfh{
get{
return firstValue;
}set{
firstValue=value;
}
}
public int ueynfi{
get{
return secondValue;
}set{
secondValue=value;
}
}
public int ueynfj{
get{
return thirdValue;
}set{
thirdValue=value;
}
}
public string ueynfk{
get{
return label;
}set{
label=value;
}
}
}
#pragma warning restore CS1574, CS1584, CS1581, CS1580
}
#pragma warning restore CS1591
