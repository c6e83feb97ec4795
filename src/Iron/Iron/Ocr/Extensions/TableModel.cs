using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Base for JSON-serializable table records; T is the concrete record type, used for the table
    /// name and for deserialization.
    /// </summary>
    internal abstract class TableModel<T> : ITableEntity, xjirnz
    {
        private string _productName = "";
        private string _productVersion = "";
        /// <summary>
        /// Every instance starts in the partition named after its table; the ApiUsageData user
        /// constructor overwrites this with a UTC date-based key.
        /// </summary>
        private string _partitionKey = TableModel<T>.TableName;
        /// <summary>
        /// A fresh GUID per instance keeps every record a distinct row unless RowKey is set
        /// explicitly.
        /// </summary>
        private string _rowKey = Guid.NewGuid().ToString();
        /// <summary>
        /// Set at construction in UTC; the table service assigns its own Timestamp on write, so
        /// this value only matters in JSON.
        /// </summary>
        private DateTimeOffset? _timestamp = DateTimeOffset.UtcNow;
        /// <summary>
        /// ETag.All matches any stored ETag, so conditional updates of a new record are not
        /// rejected for an ETag mismatch.
        /// </summary>
        private ETag _eTag = ETag.All;
        private string _licenseKey = "";

        #region Table Information

        /// <summary>
        /// Name of the Table - Static because they are 1:1 relationship and no need to create new instance of each request
        /// </summary>
        [JsonIgnore]
        public static string TableName
        {
            // Looks up TableNameAttribute on T, inherited ones included, so a type without it
            // falls back to its own class name, e.g. "ApiUsageData".
            get
            {
                // Get custom attribute named `TableNameAttribute`, This reduce the need for duplicating table names
                var tableAttr = typeof(T).GetCustomAttributes(typeof(TableNameAttribute), true);

                // If doesn't exists, create table from type name 
                if (tableAttr.Length == 0) 
                {
                    return typeof(T).Name;
                }

                // Else use table name
                return (tableAttr.First() as TableNameAttribute).Name;
            }
        }

        /// <summary>
        /// Product Name of the Requester
        /// </summary>
        [JsonProperty("ProductName")]
        public string ProductName { get => _productName; set => _productName = value; }

        /// <summary>
        /// Version of the Product
        /// </summary>
        [JsonProperty("ProductVersion")]
        public string ProductVersion { get => _productVersion; set => _productVersion = value; }

        #endregion

        #region ITableEntity Implementation 

        // The rest of the implementations are default implementation for Azure Table to work
        [JsonProperty(PropertyName = nameof(PartitionKey))]
        public string PartitionKey { get => _partitionKey; set => _partitionKey = value; }

        [JsonProperty(PropertyName = nameof(RowKey))]
        public string RowKey { get => _rowKey; set => _rowKey = value; }

        [JsonProperty(PropertyName = nameof(Timestamp))]
        public DateTimeOffset? Timestamp { get => _timestamp; set => _timestamp = value; }

        [JsonProperty(PropertyName = nameof(ETag))]
        public ETag ETag { get => _eTag; set => _eTag = value; }

        [JsonProperty(PropertyName = nameof(LicenseKey))]
        public string LicenseKey { get => _licenseKey; set => _licenseKey = value; }

        #endregion

        protected TableModel() { }

        #region JSON - Object conversion

        /// <summary>
        /// JSON Object to Object Parser
        /// </summary>
        /// <param name="json"> Serialized object</param>
        /// <returns> &lt;T&gt; </returns>
        public static T FromJson(string json) => JsonConvert.DeserializeObject<T>(json);

        public static List<T> FromJsonList(string json) => JsonConvert.DeserializeObject<List<T>>(json);

        /// <summary>
        /// Accepts either a JSON array or a single JSON object, returning an empty list when the
        /// single object parses to null, and null when neither form parses.
        /// </summary>
        public static List<T> ParseList(string json)
        {
            // Exceptions are swallowed deliberately so the single-object attempt can run next.
            try
            {
                // Try deserializing list of object
                return FromJsonList(json); 
            }
            catch { }
            try
            {
                // Try deserializing single object and wrap it in list if success
                var item = FromJson(json);
                return item != null ? new List<T>() { item } : new List<T>(); 
            }
            catch { }

            // Deserialization error
            return null;
        }

        /// <summary>
        /// Convert Object to JSON
        /// </summary>
        /// <param name="indented"> Do not compress </param>
        /// <returns> String of JSON representation of the object</returns>
        public string ToJson(bool indented = false) => JsonConvert.SerializeObject(this, indented == true ? Formatting.Indented : Formatting.None);

      
        /// <summary>
        /// Convert List of object to JSON
        /// </summary>
        /// <param name="list"> List of table </param>
        /// <param name="indented"> Do not compress</param>
        /// <returns></returns>
        public static string ListToJson(List<T> list, bool indented = false) => JsonConvert.SerializeObject(list, indented == true ? Formatting.Indented : Formatting.None);

        /// <summary>
        /// Default ToString Implementation - will use JSON Conversion
        /// </summary>
        /// <returns> String of representation of the object</returns>
        public override string ToString() => ToJson(false);


        #endregion
    }
}
