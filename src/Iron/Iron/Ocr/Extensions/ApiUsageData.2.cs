using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Azure.Data.Tables;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Represents the data for a method API usage record.
/// </summary>
[TablePartition("ApiUsageData")]
internal class ApiUsageData : TableEntityBase<ApiUsageData>, IUsageMetric, ITableEntity
{
    private string methodName = "";

    [JsonProperty(PropertyName = "MethodName")]
    public string MethodName
    {
        get
        {
            return methodName;
        }

        set
        {
            methodName = value;
        }
    }

    /// <summary>
    /// Starts at 1, so each new record stands for one call.
    /// </summary>
    private int count = 1;

    [JsonProperty(PropertyName = "Count")]
    public int Count
    {
        get
        {
            return count;
        }

        set
        {
            count = value;
        }
    }

    private Dictionary<string, object> parameters = new Dictionary<string, object>();

    [JsonProperty(PropertyName = "Parameters")]
    public Dictionary<string, object> Parameters
    {
        get
        {
            return parameters;
        }

        set
        {
            parameters = value;
        }
    }

    /// <summary>
    /// Default constructor necessary for JSON deserialization.
    /// </summary>
    public ApiUsageData()
    {
    }

    /// <summary>
    /// Initializes a new instance of the ApiUsageData class, setting the PartitionKey, LicenseKey, MethodName,
    /// ProductName, and ProductVersion properties.
    /// </summary>
    /// <param name="licenseKey">The license key to set for the record.</param>
    /// <param name="methodName">The method name to set for the record.</param>
    /// <param name="product">The product whose name and assembly version are set as ProductName and ProductVersion.</param>
    /// <remarks>
    /// The PartitionKey is formatted from the current UTC date, the LicenseKey is set to the specified
    /// licenseKey, the MethodName is set to the specified methodName, and the ProductName and ProductVersion are set
    /// based on the specified product.
    /// </remarks>
    public ApiUsageData(string licenseKey, string methodName, ProductInfo product)
    {
        // Replaces the attribute's "ApiUsageData" key with one formatted from the current UTC
        // date, so records group by date.
        PartitionKey = System.DateTime.UtcNow.ToString(StringTable.Get(14416));
        LicenseKey = licenseKey;
        MethodName = methodName;
        ProductName = product?.Name ?? "";
        // A null product, an empty assembly name or a name without a version all give "".
        ProductVersion = product != null ? new System.Reflection.AssemblyName(product.Assembly.FullName ?? "").Version?.ToString() ?? "" : "";
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ApiUsageData"/> class.
    /// </summary>
    /// <param name="licenseKey">The license key to set for the record.</param>
    /// <param name="methodName">The name of the method being recorded.</param>
    /// <param name="product">The product that contains the method being executed.</param>
    /// <param name="parameters">The parameters of the method (optional).</param>
    public ApiUsageData(string licenseKey, string methodName, ProductInfo product, Dictionary<string, object>? parameters)
        : this(licenseKey, methodName, product)
    {
        // Parameters never ends up null here; a missing dictionary becomes an empty one.
        Parameters = parameters ?? new Dictionary<string, object>();
    }

    /// <summary>
    /// The method has any metrics data to send.
    /// </summary>
    public bool HasMetrics()
    {
        // True only when at least one parameter is held; Count plays no part.
        return Parameters?.Any() ?? false;
    }

    internal static int ResolveSeed(int seed)
    {
        // Every seed not listed maps to -1, so the result is always negative.
        return seed switch
        {
            34 => -2,
            35 => -9,
            36 => -12,
            37 => -6,
            39 => -15,
            40 => -5,
            41 => -55,
            43 => -16,
            44 => -27,
            45 => -3,
            46 => -7,
            52 => -28,
            _ => -1
        };
    }
}
