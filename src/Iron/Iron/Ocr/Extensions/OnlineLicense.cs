/*
 * Caches the answer of an online license check as a record whose fields are written to JSON under
 * fixed names, with validity and expiry rules on top of the CachedState base. The constructor
 * stores the key, product name, creation time and one of two response markers, then seals the
 * record by hashing its fields. IsValid accepts a record only when its required fields are present
 * and the stored hash still matches a fresh ComputeHash. IsExpired then decides how long the
 * record may be reused, with a lifetime that depends on the response marker.
 */
using System;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [CacheName("OnlineValidation")]
    [Cacheable(true)]
    internal class OnlineLicense : CachedState<OnlineLicense>
    {
        private string response;
        private string machineId;
        private string projectId;
        private string location;
        private int? failedConnections;
        /// <summary>
        /// Lifetimes in seconds added to CheckedAt: the first applies when Response is null or the
        /// invalid marker, the second when it is the valid marker.
        /// </summary>
        private static readonly int InvalidCacheSeconds = ConstantTable.GetInt(1093);
        private static readonly int ValidCacheSeconds = ConstantTable.GetInt(1094);
        /// <summary>
        /// IsValid and IsExpired compare Response against these markers by value, so a change to
        /// either string makes records saved with the old text fail those checks.
        /// </summary>
        public static readonly string ValidResponse = StringTable.Get(5090);
        public static readonly string InvalidResponse = StringTable.Get(5117);

        /// <summary>
        /// Leaves every field unset; such an instance has no Hash, so IsValid rejects it until its
        /// fields and hash are filled.
        /// </summary>
        public OnlineLicense()
        {
        }

        [JsonProperty("Response")]
        public string Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get
            {
                return machineId;
            }
            set
            {
                machineId = value;
            }
        }

        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get
            {
                return projectId;
            }
            set
            {
                projectId = value;
            }
        }

        [JsonProperty("Location")]
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        /// <summary>
        /// Set by the constructor only when a count is passed; otherwise it keeps its previous
        /// value.
        /// </summary>
        [JsonProperty("NumberOfConnectionsFailed")]
        public int? NumberOfConnectionsFailed
        {
            get
            {
                return failedConnections;
            }
            set
            {
                failedConnections = value;
            }
        }

        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // Key, Response and ProductName must all be non-empty before the hash is checked
                // at all.
                if (!string.IsNullOrEmpty(Key) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(ProductName))
                {
                    // Any change to a hashed field after construction makes this comparison fail
                    // unless Hash is recomputed.
                    if (CreatedAt.HasValue && !string.IsNullOrEmpty(Hash) && Hash == ComputeHash())
                    {
                        // A response other than the two markers is rejected, while either marker
                        // is accepted, so a cached negative answer counts as a valid record too.
                        if (!(Response == ValidResponse))
                        {
                            return Response == InvalidResponse;
                        }
                        return ConstantTable.GetInt(1) != 0;
                    }
                }
                return ConstantTable.GetInt(0) != 0;
            }
        }

        [JsonIgnore]
        public override bool IsExpired
        {
            get
            {
                // Without CheckedAt the record counts as expired, so it is never reused before it
                // has been checked.
                DateTime? value = CheckedAt;
                if (value.HasValue)
                {
                    DateTime value2;
                    DateTime? value3;
                    DateTime? d;
                    // A null or invalid-marker response falls through to the InvalidCacheSeconds
                    // branch below. The valid marker uses ValidCacheSeconds, and any other text
                    // expires at once.
                    if (Response != null && !(Response == InvalidResponse))
                    {
                        if (!(Response != ValidResponse))
                        {
                            value3 = CheckedAt;
                            DateTime? value4;
                            if (!value3.HasValue)
                            {
                                d = null;
                                value4 = d;
                            }
                            else
                            {
                                value4 = value3.GetValueOrDefault().AddSeconds(ValidCacheSeconds);
                            }
                            value = value4;
                            value2 = DateTime.UtcNow;
                            if (!value.HasValue)
                            {
                                return ConstantTable.GetInt(0) != 0;
                            }
                            // Example: checked at 10:00:00 with a 60-second lifetime, the record
                            // is fresh at 10:01:00 and expired just after it.
                            return value.GetValueOrDefault() < value2;
                        }
                        return ConstantTable.GetInt(1) != 0;
                    }
                    value3 = CheckedAt;
                    DateTime? value5;
                    if (!value3.HasValue)
                    {
                        d = null;
                        value5 = d;
                    }
                    else
                    {
                        value5 = value3.GetValueOrDefault().AddSeconds(InvalidCacheSeconds);
                    }
                    value = value5;
                    value2 = DateTime.UtcNow;
                    if (!value.HasValue)
                    {
                        return ConstantTable.GetInt(0) != 0;
                    }
                    return value.GetValueOrDefault() < value2;
                }
                return ConstantTable.GetInt(1) != 0;
            }
        }

        public OnlineLicense(string key, bool isValid, string productName, DateTime createdAt, int? numberOfConnectionsFailed = null)
        {
            Key = key;
            Response = isValid ? ValidResponse : InvalidResponse;
            ProductName = productName;
            CreatedAt = new DateTime?(createdAt);
            Hash = ComputeHash();
            if (numberOfConnectionsFailed.HasValue)
            {
                NumberOfConnectionsFailed = numberOfConnectionsFailed;
            }
        }

        /// <summary>
        /// Formats the key, machine, project, location, response, product name and both timestamps
        /// into one string using array slots taken from ConstantTable, then hashes that string with
        /// HashHelper. Hash itself is left out of the input, so the result can be compared with the
        /// stored Hash. Changing any of these fields, including CheckedAt, changes the result.
        /// </summary>
        public override string ComputeHash()
        {
            string format = StringTable.Get(5017);
            object[] values = new object[ConstantTable.GetInt(11)];
            values[ConstantTable.GetInt(0)] = Key;
            values[ConstantTable.GetInt(1)] = MachineId;
            values[ConstantTable.GetInt(4)] = ProjectId;
            values[ConstantTable.GetInt(7)] = Location;
            values[ConstantTable.GetInt(9)] = Response;
            values[ConstantTable.GetInt(16)] = ProductName;
            values[ConstantTable.GetInt(10)] = CreatedAt;
            values[ConstantTable.GetInt(20)] = CheckedAt;
            string text = string.Format(format, values);
            return HashHelper.Compute(text);
        }
    }
}
