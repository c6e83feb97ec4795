/*
 * Holds an API usage row in the shape that ITableEntity in Azure.Data.Tables expects: the four
 * system properties plus license key, product name, method name, count and parameters, each a
 * plain property over a field. It does not derive from TableModel, so it gets no partition key,
 * timestamp or ETag defaults and no JSON attributes.
 */
using System;
using System.Collections.Generic;
using Azure;
using Azure.Data.Tables;

namespace Iron.Ocr.Extensions
{
    internal class ApiUsageEntity : xjirnv, ITableEntity
    {
        private string _partitionKey;
        /// <summary>
        /// Each new instance gets a fresh GUID as its row key unless one is assigned.
        /// </summary>
        private string _rowKey = Guid.NewGuid().ToString();
        private DateTimeOffset? _timestamp;
        private ETag _eTag;
        private string _licenseKey;
        private string _productName;
        private string _methodName;
        private int _count;
        private Dictionary<string, object> _parameters = new Dictionary<string, object>();

        #region ITableEntity Implemenation 

        public string PartitionKey { get => _partitionKey; set => _partitionKey = value; }
        public string RowKey { get => _rowKey; set => _rowKey = value; }
        public DateTimeOffset? Timestamp { get => _timestamp; set => _timestamp = value; }
        public ETag ETag { get => _eTag; set => _eTag = value; }

        #endregion

        #region Implementation 

        public string LicenseKey { get => _licenseKey; set => _licenseKey = value; }
        public string ProductName { get => _productName; set => _productName = value; }
        public string MethodName { get => _methodName; set => _methodName = value; }
        public int Count { get => _count; set => _count = value; }

        public Dictionary<string, object> Parameters { get => _parameters; set => _parameters = value; }

        #endregion

        public ApiUsageEntity() { }
    }
}
