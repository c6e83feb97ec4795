using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Custom attribute to mark a class with a partition key value for serialization.
/// </summary>
/// <remarks>
/// This attribute is used to mark a class with a partition key value that is applied to the class 
/// when it is serialized to a table in a data store that supports partitioning.
/// </remarks>
[AttributeUsage(System.AttributeTargets.Class)]
internal class TablePartitionAttribute : System.Attribute
{
    /// <summary>
    /// Readonly, so the key is fixed once the attribute is constructed.
    /// </summary>
    private readonly string partitionKey;

    /// <summary>
    /// Gets the partition key value for the marked class.
    /// </summary>
    /// <value>
    /// The partition key value for the marked class.
    /// </value>
    public string Value => partitionKey;

    /// <summary>
    /// Initializes a new instance of the TablePartitionAttribute class with the specified partition key value.
    /// </summary> 
    public TablePartitionAttribute(string partitionKey)
    {
        // Stored as given, with no check. AllowMultiple is left at its default of false, so a
        // class has at most one key.
        this.partitionKey = partitionKey;
    }
}
