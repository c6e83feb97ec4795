using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Azure.Data.Tables;
using Azure;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Provides a base class for objects that are stored in a TableEntity.
    /// </summary>
    /// <typeparam name="T">The type of the derived class.</typeparam>
    internal abstract class TableEntityBase<T> : ITableEntity, ITelemetryEntity
    {
        /// <summary>
        /// Gets the partition key for the entity, taken from the <see cref="TablePartitionAttribute"/> of the derived class,
        /// or the name of the derived class when it has none.
        /// </summary>
        [JsonIgnore]
        public static string DefaultPartitionKey
        {
            get
            {
                // Read by reflection on every access, not cached. Passing true also finds the
                // attribute when it sits on a base class of T.
                object[] attributes = typeof(T).GetCustomAttributes(typeof(TablePartitionAttribute), true);

                if (attributes.Length == 0)
                {
                    // Fallback when no attribute is found: a class named Foo gets the partition
                    // key "Foo".
                    return typeof(T).Name;
                }

                return ((TablePartitionAttribute)attributes.First()).Value;
            }
        }

        private string productName = "";

        [JsonProperty("ProductName")]
        public string ProductName
        {
            get
            {
                return productName;
            }

            set
            {
                productName = value;
            }
        }

        private string productVersion = "";

        [JsonProperty("ProductVersion")]
        public string ProductVersion
        {
            get
            {
                return productVersion;
            }

            set
            {
                productVersion = value;
            }
        }

        /// <summary>
        /// This field initializer runs before any derived constructor body, so a constructor such
        /// as ApiUsageData's can replace the key. JSON that carries PartitionKey replaces it as
        /// well.
        /// </summary>
        private string partitionKey = DefaultPartitionKey;

        [JsonProperty(PropertyName = "PartitionKey")]
        public string PartitionKey
        {
            get
            {
                return partitionKey;
            }

            set
            {
                partitionKey = value;
            }
        }

        /// <summary>
        /// A new GUID for each instance keeps records in one partition from sharing a RowKey.
        /// Deserialized JSON that carries RowKey overwrites it.
        /// </summary>
        private string rowKey = System.Guid.NewGuid().ToString();

        [JsonProperty(PropertyName = "RowKey")]
        public string RowKey
        {
            get
            {
                return rowKey;
            }

            set
            {
                rowKey = value;
            }
        }

        /// <summary>
        /// Stamped in UTC when the object is created, not when it is stored.
        /// </summary>
        private System.Nullable<System.DateTimeOffset> timestamp = System.DateTimeOffset.UtcNow;

        [JsonProperty(PropertyName = "Timestamp")]
        public System.Nullable<System.DateTimeOffset> Timestamp
        {
            get
            {
                return timestamp;
            }

            set
            {
                timestamp = value;
            }
        }

        /// <summary>
        /// ETag.All is the "*" wildcard, which matches any stored version, so a conditional table
        /// write is not refused over a version mismatch.
        /// </summary>
        private ETag eTag = global::Azure.ETag.All;

        [JsonProperty(PropertyName = "ETag")]
        public ETag ETag
        {
            get
            {
                return eTag;
            }

            set
            {
                eTag = value;
            }
        }

        private string licenseKey = "";

        [JsonProperty(PropertyName = "LicenseKey")]
        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }

            set
            {
                licenseKey = value;
            }
        }

        /// <summary>
        /// Deserializes a JSON string into an object of type T.
        /// </summary>
        /// <param name="json">The JSON string to deserialize.</param>
        /// <returns>An object of type T.</returns>
        public static T FromJson(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Deserializes a JSON string into a list of objects of type T.
        /// </summary>
        /// <param name="json">The JSON string to deserialize.</param>
        /// <returns>A list of objects of type T.</returns>
        public static List<T> ListFromJson(string json)
        {
            return JsonConvert.DeserializeObject<List<T>>(json);
        }

        /// <summary>
        /// Reads a JSON string holding either a list of objects of type T or a single one.
        /// </summary>
        /// <param name="json">The JSON string.</param>
        /// <returns>A list of objects of type T, or null if the string can be read neither way.</returns>
        public static List<T> ParseList(string json)
        {
            // The list form is tried first. Single-object JSON makes it throw, and any exception
            // then falls through to the single-object attempt.
            try
            {
                return ListFromJson(json);
            }
            catch
            {
                // ignored
            }

            try
            {
                var singleResult = FromJson(json);
                // A null single result becomes an empty list rather than a null one.
                return singleResult != null ? new List<T> { singleResult } : new List<T>();
            }
            catch
            {
                // ignored
            }

            // Reached only when both attempts threw, so callers must handle null.
            return null;
        }

        /// <summary>
        /// Serializes the current object into a JSON string.
        /// </summary>
        /// <param name="indent">Whether the object shows as indented or not after serialization.</param>
        /// <returns>A JSON string representation of the object.</returns>
        public string ToJson(bool indent = false)
        {
            // Serializes the runtime type, so properties of the derived class are included.
            return JsonConvert.SerializeObject(this, indent ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// Serializes a list of objects of type T into a JSON string.
        /// </summary>
        /// <param name="items">The list of objects to serialize.</param>
        /// <param name="indent">Whether the resulting JSON string should be indented for readability.</param>
        /// <returns>A JSON string representation of the list of objects.</returns>
        public static string ListToJson(List<T> items, bool indent = false)
        {
            return JsonConvert.SerializeObject(items, indent ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// Returns a string representation of the object by serializing it without indentation.
        /// </summary>
        /// <returns>A string representation of the object.</returns>
        public override string ToString()
        {
            // Compact output. DevSeatData and MachineInformation produce indented output instead.
            return ToJson(false);
        }
    }
}
