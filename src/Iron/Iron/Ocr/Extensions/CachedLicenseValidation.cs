/*
 * Holds a cached license-server verdict that is serialized to JSON, together with a tamper check
 * and freshness rules. The JSON-named properties carry the result, machine, project, location and
 * failed-connection count. ChecksumString, ProjectIdBeforeHashing, CachedDate, LastCheckedDate and
 * Hash come from the OnlineValidation base. The constructor fills the base fields and stamps Hash
 * from GetHash. CachedLicenseIsValid later recomputes GetHash over the current values and requires
 * a match, while NeedToCallValidationServerAgain uses Result and LastCheckedDate to decide whether
 * the verdict is stale.
 */
using Newtonsoft.Json;
using System;
using System.Security;
using System.Security.Cryptography;

namespace Iron.Ocr.Extensions
{
    [ObfuscationFeature("OnlineValidation")]
    [ObfuscationExclude(true)]
    internal class CachedLicenseValidation : OnlineValidation<CachedLicenseValidation>
    {
        /// <summary>
        /// HardCodedDays converted to seconds (days × 86,400), the time a passing result stays
        /// fresh.
        /// </summary>
        private static readonly int _CacheTimeInSecondsDays = HardCodedDays * 24 * 60 * 60;
        /// <summary>
        /// HardCodedDays × 2, added as seconds to LastCheckedDate when Result is failed or null.
        /// </summary>
        private static readonly int _CacheFailTimeInSecondsDays = HardCodedDays * 2;
        public static readonly string RESULT_RESPONSE_PASS = "Ok";
        public static readonly string RESULT_RESPONSE_FAILED = "Fail";

        [JsonProperty("Response")]
        public string Result { get; set; }
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }
        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }
        [JsonProperty("Location")]
        public string Location { get; set; }
        [JsonProperty("NumberOfConnectionsFailed")]
        public int? NumberOfConnectionsFailed { get; set; }

        /// <summary>
        /// The cache is unusable if any base field is missing, Result is not one of the two
        /// constants, or the stored Hash differs from GetHash over the current field values.
        /// </summary>
        [JsonIgnore]
        public override bool CachedLicenseIsValid => !string.IsNullOrEmpty(ChecksumString) && !string.IsNullOrEmpty(Result) && !string.IsNullOrEmpty(ProjectIdBeforeHashing) && CachedDate.HasValue && !string.IsNullOrEmpty(Hash) && Hash == GetHash() && (Result == RESULT_RESPONSE_PASS || Result == RESULT_RESPONSE_FAILED);

        [JsonIgnore]
        public override bool NeedToCallValidationServerAgain
        {
            get
            {
                // With no LastCheckedDate there has never been a check, so the server must be
                // called.
                if (LastCheckedDate.HasValue)
                {
                    if (Result != null && Result != RESULT_RESPONSE_FAILED)
                    {
                        if (Result == RESULT_RESPONSE_PASS)
                            return LastCheckedDate.Value.AddSeconds(_CacheTimeInSecondsDays) < DateTime.UtcNow;
                        // A non-null Result that matches neither constant is always treated as
                        // stale.
                        return true;
                    }
                    // A null or failed Result uses the shorter fail window instead of the pass
                    // window.
                    return LastCheckedDate.Value.AddSeconds(_CacheFailTimeInSecondsDays) < DateTime.UtcNow;
                }
                return true;
            }
        }

        public CachedLicenseValidation() { }

        public CachedLicenseValidation(string customer, bool pass, string projectId, DateTime cachedDate, int? numberOfConnectionsFailed = default)
        {
            ChecksumString = customer;
            Result = pass ? RESULT_RESPONSE_PASS : RESULT_RESPONSE_FAILED;
            ProjectIdBeforeHashing = projectId;
            CachedDate = cachedDate;
            // Hash is taken from the values set so far; GetHash also reads MachineId, ProjectId,
            // Location and LastCheckedDate as they stand at this point.
            Hash = GetHash();
            // Null leaves NumberOfConnectionsFailed unset, so a passing save carries no failure
            // count.
            if (numberOfConnectionsFailed != null)
                NumberOfConnectionsFailed = numberOfConnectionsFailed;
        }

        public override string GetHash()
        {
            // Every field that feeds the validity check goes into one delimited string; CachedDate
            // and LastCheckedDate are formatted by string.Format with the current culture.
            var hashingServerKey = string.Format("{0}Iron{1}{2}Ocr{3}{4}{5}{6}{7}", ChecksumString, MachineId, ProjectId, Location, Result, ProjectIdBeforeHashing, CachedDate, LastCheckedDate);
            return hashingServerKey.CalculateMD5Hash();
        }
    }
}
