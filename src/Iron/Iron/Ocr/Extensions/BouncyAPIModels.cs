/*
 * Defines the data shapes for license blocks, license status, license display info, usage limits,
 * usage events and usage counts, as exchanged through Newtonsoft.Json and Azure Table storage.
 * Each type is a bag of fields behind plain get/set properties, and no type calls another or
 * shares state with it. Most behaviour is in the field initializers. A new entity already has a
 * fresh GUID row key, a creation timestamp and, for the block and status entities, a wildcard ETag
 * and filled-in defaults. Json.NET runs these initializers before it applies the JSON, so any
 * member missing from the JSON keeps its default.
 */
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A license block row in Azure Table storage. It holds a key, a message and a validity window
    /// from DateFrom to DateTo, plus an optional explicit BlockType.
    /// </summary>
    internal class LicenseBlockEntity : ITableEntity, ILicenseKeyEntity
    {
        private string licenseKey;

        private string message;

        /// <summary>
        /// Every block row starts in one fixed partition, read from EncodedStrings. A caller or a
        /// deserialized PartitionKey value can override it.
        /// </summary>
        private string partitionKey = EncodedStrings.Get(60620);

        /// <summary>
        /// Each instance gets a new GUID, so two entities built without setting RowKey never share
        /// a row key.
        /// </summary>
        private string rowKey = NewRowKey();

        /// <summary>
        /// Holds the moment the object was constructed until something overwrites it. It is not the
        /// time the row was stored.
        /// </summary>
        private DateTimeOffset? timestamp = new DateTimeOffset?(DateTimeOffset.UtcNow);

        /// <summary>
        /// ETag.All is the wildcard ETag, so an update that passes this value does not check for
        /// concurrent changes unless a real ETag has been assigned.
        /// </summary>
        private ETag eTag = ETag.All;

        /// <summary>
        /// The default start of the window has a year, month and day from EncodedInts and a time of
        /// midnight. GetEffectiveBlockType compares against the same three values, so an untouched
        /// DateFrom always counts as the default start.
        /// </summary>
        private DateTime dateFrom = DateTime.SpecifyKind(new DateTime((int)EncodedInts.Get(1128), (int)EncodedInts.Get(1), (int)EncodedInts.Get(1)), (DateTimeKind)EncodedInts.Get(1));

        /// <summary>
        /// The default end is DateTime.MaxValue, the latest date DateTime can hold. Because of
        /// that, an unset DateTo always passes the open-ended test in GetEffectiveBlockType.
        /// </summary>
        private DateTime dateTo = DateTime.SpecifyKind(DateTime.MaxValue, (DateTimeKind)EncodedInts.Get(1));

        /// <summary>
        /// Null means no explicit type was stored, and GetEffectiveBlockType then works one out
        /// from the date window.
        /// </summary>
        private LicenseBlockType? blockType;

        [JsonProperty("LicenseKey")]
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

        [JsonProperty("Message")]
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }

        [JsonProperty("PartitionKey")]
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

        [JsonProperty("RowKey")]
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

        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp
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

        [JsonProperty("ETag")]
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

        [JsonProperty("DateFrom")]
        public DateTime DateFrom
        {
            get
            {
                return dateFrom;
            }
            set
            {
                dateFrom = value;
            }
        }

        [JsonProperty("DateTo")]
        public DateTime DateTo
        {
            get
            {
                return dateTo;
            }
            set
            {
                dateTo = value;
            }
        }

        [JsonProperty("BlockType")]
        public LicenseBlockType? BlockType
        {
            get
            {
                return blockType;
            }
            set
            {
                blockType = value;
            }
        }

        /// <summary>
        /// Returns the stored BlockType when there is one. Otherwise it classifies the block by its
        /// date window: a window that starts on the default day and reaches at least the reference
        /// end date gets one type, and any other window gets the fallback type.
        /// </summary>
        private LicenseBlockType GetEffectiveBlockType()
        {
            if (BlockType.HasValue)
            {
                return BlockType.Value;
            }
            // The reference start is built from the same year, month and day values as the
            // dateFrom initializer, with zero hour, minute and second. Only its Date part is used
            // below.
            DateTime defaultFrom = new DateTime((int)EncodedInts.Get(1128), (int)EncodedInts.Get(1), (int)EncodedInts.Get(1), (int)EncodedInts.Get(0), (int)EncodedInts.Get(0), (int)EncodedInts.Get(0), (DateTimeKind)EncodedInts.Get(1));
            // The reference end date is built from EncodedInts components. The DateTime
            // constructor throws ArgumentOutOfRangeException if any component is outside its valid
            // range.
            DateTime defaultTo = new DateTime((int)EncodedInts.Get(1129), (int)EncodedInts.Get(35), (int)EncodedInts.Get(30), (int)EncodedInts.Get(45), (int)EncodedInts.Get(1007), (int)EncodedInts.Get(1007), (DateTimeKind)EncodedInts.Get(1));
            // Only calendar days are compared here. A DateFrom on the default day at any time of
            // day still matches, and DateTime equality ignores Kind.
            bool isDefaultFrom = DateFrom.Date == defaultFrom.Date;
            // Greater-or-equal, so any DateTo on or after the reference day counts as open-ended.
            // The field default, MaxValue, always qualifies.
            bool isOpenEnded = DateTo.Date >= defaultTo.Date;
            // The non-short-circuit & evaluates both flags. Both are plain booleans, so the result
            // is the same as with &&.
            if (isDefaultFrom & isOpenEnded)
            {
                // Reached for a block with no stored type whose DateFrom and DateTo are both left
                // at their defaults, as well as for any explicit window that matches the same two
                // tests.
                return (LicenseBlockType)EncodedInts.Get(4);
            }
            // The fallback for every window that fails either test, for example one that starts on
            // a later day.
            return (LicenseBlockType)EncodedInts.Get(0);
        }

        private static string NewRowKey()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Maps an input code to a fixed negative number by its offset from 93. Example: code 101
        /// gives offset 8 and returns -61. Code 95 gives offset 2, which has no case, so it returns
        /// -1. The same happens for any code below 93, since the offset is then negative.
        /// </summary>
        internal static int Lookup(int code)
        {
            switch (code - 93)
            {
                case 8:
                    return -61;
                case 3:
                    return -64;
                case 5:
                    return -58;
                case 0:
                    return -8;
                case 1:
                    return -57;
                case 7:
                    return -6;
                case 18:
                    return -55;
                case 12:
                    return -5;
                case 10:
                    return -12;
                case 16:
                    return -11;
                case 13:
                    return -15;
                case 11:
                    return -14;
                case 9:
                    return -16;
                case 14:
                    return -10;
                // Covers every offset not listed above, including gaps such as 2, 4, 6, 15 and 17.
                default:
                    return -1;
            }
        }
    }
    /// <summary>
    /// A license status row. It holds the per-license limits, whitelist flags, an upgrade URL, the
    /// time an email was sent, a status and a block date.
    /// </summary>
    internal class LicenseStatusEntity : ITableEntity, ILicenseKeyEntity
    {
        private string licenseKey;

        /// <summary>
        /// The partition key is the current UTC time formatted with a pattern from EncodedStrings.
        /// Entities created when the formatted text differs land in different partitions.
        /// </summary>
        private string partitionKey = NewPartitionKey();

        private string rowKey = NewRowKey();

        /// <summary>
        /// Holds the construction time until something overwrites it, the same as on the block
        /// entity.
        /// </summary>
        private DateTimeOffset? timestamp = new DateTimeOffset?(DateTimeOffset.UtcNow);

        private ETag eTag = ETag.All;

        /// <summary>
        /// The three limits are nullable, so "no limit stored" stays distinct from a limit of zero.
        /// </summary>
        private int? devLimit;

        private int? locationLimit;

        private int? projectLimit;

        /// <summary>
        /// Starts as an empty string rather than null, so code that reads UpgradeUrl from a new
        /// entity does not see null unless it was set to null.
        /// </summary>
        private string upgradeUrl = "";

        private DateTimeOffset? emailSentAt;

        private bool whitelist;

        private string whitelistReason;

        /// <summary>
        /// New entities start with the LicenseStatus value cast from EncodedInts.Get(0). After
        /// deserialization, a JSON null or a missing member behaves differently: an explicit null
        /// clears it, while a missing member keeps this default.
        /// </summary>
        private LicenseStatus? status = new LicenseStatus?((LicenseStatus)EncodedInts.Get(0));

        private DateTimeOffset? blockDate;

        [JsonProperty("LicenseKey")]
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

        [JsonProperty("PartitionKey")]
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

        [JsonProperty("RowKey")]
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

        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp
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

        [JsonProperty("ETag")]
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

        [JsonProperty(PropertyName = "DevLimit")]
        public int? DevLimit
        {
            get
            {
                return devLimit;
            }
            set
            {
                devLimit = value;
            }
        }

        [JsonProperty(PropertyName = "LocationLimit")]
        public int? LocationLimit
        {
            get
            {
                return locationLimit;
            }
            set
            {
                locationLimit = value;
            }
        }

        [JsonProperty(PropertyName = "ProjectLimit")]
        public int? ProjectLimit
        {
            get
            {
                return projectLimit;
            }
            set
            {
                projectLimit = value;
            }
        }

        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl
        {
            get
            {
                return upgradeUrl;
            }
            set
            {
                upgradeUrl = value;
            }
        }

        [JsonProperty(PropertyName = "EmailSentAt")]
        public DateTimeOffset? EmailSentAt
        {
            get
            {
                return emailSentAt;
            }
            set
            {
                emailSentAt = value;
            }
        }

        [JsonProperty(PropertyName = "Whitelist")]
        public bool Whitelist
        {
            get
            {
                return whitelist;
            }
            set
            {
                whitelist = value;
            }
        }

        [JsonProperty(PropertyName = "WhitelistReason")]
        public string WhitelistReason
        {
            get
            {
                return whitelistReason;
            }
            set
            {
                whitelistReason = value;
            }
        }

        /// <summary>
        /// StringEnumConverter writes the enum by its name rather than its number. Incoming JSON
        /// may use the name, and it may also use the number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(PropertyName = "Status")]
        public LicenseStatus? Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        [JsonProperty(PropertyName = "BlockDate")]
        public DateTimeOffset? BlockDate
        {
            get
            {
                return blockDate;
            }
            set
            {
                blockDate = value;
            }
        }

        /// <summary>
        /// The partition key depends only on the clock at construction and the format pattern, not
        /// on the license key.
        /// </summary>
        private static string NewPartitionKey()
        {
            return DateTime.UtcNow.ToString(EncodedStrings.Get(60639));
        }

        private static string NewRowKey()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Parses a JSON array into status entities. Each element is constructed first, so any
        /// element without a RowKey or PartitionKey keeps the freshly generated GUID or time-based
        /// key.
        /// </summary>
        public static List<LicenseStatusEntity> FromJsonList(string json)
        {
            // JsonConvert returns null for the JSON literal null and throws a JsonException
            // subclass for malformed text. Callers must handle both.
            return JsonConvert.DeserializeObject<List<LicenseStatusEntity>>(json);
        }
    }
    /// <summary>
    /// Human-readable license details. They can be dumped as formatted JSON or as one display line.
    /// </summary>
    internal class LicenseInfo
    {
        private string productName;

        private string customerOrderInfo;

        private string licenseType;

        private string expiryString;

        private bool keyExpired;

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

        [JsonProperty("CustomerOrderInfo")]
        public string CustomerOrderInfo
        {
            get
            {
                return customerOrderInfo;
            }
            set
            {
                customerOrderInfo = value;
            }
        }

        [JsonProperty("LicenseType")]
        public string LicenseType
        {
            get
            {
                return licenseType;
            }
            set
            {
                licenseType = value;
            }
        }

        [JsonProperty("ExpiryString")]
        public string ExpiryString
        {
            get
            {
                return expiryString;
            }
            set
            {
                expiryString = value;
            }
        }

        [JsonProperty("KeyExpired")]
        public bool KeyExpired
        {
            get
            {
                return keyExpired;
            }
            set
            {
                keyExpired = value;
            }
        }

        /// <summary>
        /// Serializes all five properties using the Json.NET Formatting value taken from
        /// EncodedInts.Get(1).
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject((object)this, (Formatting)EncodedInts.Get(1));
        }

        /// <summary>
        /// Builds one line by joining label fragments from EncodedStrings with the property values,
        /// in the order product, order info, license type, a switchable fragment, and expiry.
        /// </summary>
        public string ToDisplayString(bool useAlternateText = false)
        {
            // The flag picks one of two fixed fragments. A null property is concatenated as an
            // empty string, so missing values produce gaps rather than exceptions.
            return EncodedStrings.Get(60629) + ProductName + EncodedStrings.Get(60658) + CustomerOrderInfo + EncodedStrings.Get(60566) + LicenseType + EncodedStrings.Get(60581) + (useAlternateText ? EncodedStrings.Get(60485) : EncodedStrings.Get(60599)) + EncodedStrings.Get(60523) + ExpiryString;
        }
    }
    /// <summary>
    /// Limit and current-count pairs for developers, locations and projects, plus an upgrade URL.
    /// Every number is nullable, so a member missing from the JSON stays null rather than becoming
    /// zero.
    /// </summary>
    internal class LicenseUsageLimits
    {
        private int? devLimit;

        private int? devCount;

        private int? locationLimit;

        private int? locationCount;

        private int? projectLimit;

        private int? projectCount;

        private string upgradeUrl;

        [JsonProperty("DevLimit")]
        public int? DevLimit
        {
            get
            {
                return devLimit;
            }
            set
            {
                devLimit = value;
            }
        }

        [JsonProperty("DevCount")]
        public int? DevCount
        {
            get
            {
                return devCount;
            }
            set
            {
                devCount = value;
            }
        }

        [JsonProperty("LocationLimit")]
        public int? LocationLimit
        {
            get
            {
                return locationLimit;
            }
            set
            {
                locationLimit = value;
            }
        }

        [JsonProperty("LocationCount")]
        public int? LocationCount
        {
            get
            {
                return locationCount;
            }
            set
            {
                locationCount = value;
            }
        }

        [JsonProperty("ProjectLimit")]
        public int? ProjectLimit
        {
            get
            {
                return projectLimit;
            }
            set
            {
                projectLimit = value;
            }
        }

        [JsonProperty("ProjectCount")]
        public int? ProjectCount
        {
            get
            {
                return projectCount;
            }
            set
            {
                projectCount = value;
            }
        }

        [JsonProperty("UpgradeUrl")]
        public string UpgradeUrl
        {
            get
            {
                return upgradeUrl;
            }
            set
            {
                upgradeUrl = value;
            }
        }
    }
    /// <summary>
    /// One usage event row. It records which license, from which source, what event, how many
    /// times, and a free-form property bag.
    /// </summary>
    internal class LicenseUsageEntity : IUsageRecord, ITableEntity
    {
        private string partitionKey;

        /// <summary>
        /// A new GUID per instance, so each usage record gets its own row unless a caller sets
        /// RowKey.
        /// </summary>
        private string rowKey = Guid.NewGuid().ToString();

        private DateTimeOffset? timestamp;

        /// <summary>
        /// Left as default(ETag), unlike the block and status entities, which start with the
        /// wildcard.
        /// </summary>
        private ETag eTag;

        private string licenseKey;

        private string source;

        private string eventName;

        private int count;

        /// <summary>
        /// Starts as an empty dictionary, so callers can add entries without a null check. The
        /// setter can still replace it with null.
        /// </summary>
        private Dictionary<string, object> properties = new Dictionary<string, object>();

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

        public DateTimeOffset? Timestamp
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

        public string Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }

        public string EventName
        {
            get
            {
                return eventName;
            }
            set
            {
                eventName = value;
            }
        }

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

        public Dictionary<string, object> Properties
        {
            get
            {
                return properties;
            }
            set
            {
                properties = value;
            }
        }
    }
    /// <summary>
    /// Stored counts of developers, locations and projects for a license, together with an upgrade
    /// URL. The partition and row keys stay null until a caller sets them.
    /// </summary>
    internal class LicenseCountEntity : ITableEntity
    {
        private string partitionKey;

        private string rowKey;

        private DateTimeOffset? timestamp;

        private ETag eTag;

        /// <summary>
        /// The counts are plain ints, so a missing value reads as 0 rather than null, unlike the
        /// nullable counts in LicenseUsageLimits.
        /// </summary>
        private int devCount;

        private int locationCount;

        private int projectCount;

        /// <summary>
        /// Has no initializer, so it stays null until set, unlike the empty-string default on
        /// LicenseStatusEntity.
        /// </summary>
        private string upgradeUrl;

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

        public DateTimeOffset? Timestamp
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

        public int DevCount
        {
            get
            {
                return devCount;
            }
            set
            {
                devCount = value;
            }
        }

        public int LocationCount
        {
            get
            {
                return locationCount;
            }
            set
            {
                locationCount = value;
            }
        }

        public int ProjectCount
        {
            get
            {
                return projectCount;
            }
            set
            {
                projectCount = value;
            }
        }

        public string UpgradeUrl
        {
            get
            {
                return upgradeUrl;
            }
            set
            {
                upgradeUrl = value;
            }
        }
    }
}
