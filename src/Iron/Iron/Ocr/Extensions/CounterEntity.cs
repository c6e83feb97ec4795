/*
 * Azure Tables entity with the four ITableEntity system properties and three integer values. All
 * are plain properties over fields with no defaults, so strings and the timestamp start null and
 * the integers start at zero.
 */
using System;
using Azure;
using Azure.Data.Tables;

namespace Iron.Ocr.Extensions
{
    internal class CounterEntity : ITableEntity
    {
        private string _partitionKey;
        private string _rowKey;
        private DateTimeOffset? _timestamp;
        private ETag _eTag;
        private int _value1;
        private int _value2;
        private int _value3;

        #region ITableEntity Implementation 

        public string PartitionKey { get => _partitionKey; set => _partitionKey = value; }
        public string RowKey { get => _rowKey; set => _rowKey = value; }
        public DateTimeOffset? Timestamp { get => _timestamp; set => _timestamp = value; }
        public ETag ETag { get => _eTag; set => _eTag = value; }

        #endregion

        #region Implementation 

        public int Value1 { get => _value1; set => _value1 = value; }
        public int Value2 { get => _value2; set => _value2 = value; }
        public int Value3 { get => _value3; set => _value3 = value; }

        #endregion

        /// <summary>
        /// The public parameterless constructor meets the new() constraint that Azure.Data.Tables
        /// places on entity types read back from a table.
        /// </summary>
        public CounterEntity() { }
    }
}
