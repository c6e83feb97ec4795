using System;
using System.Linq;
using System.Text.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Class for building query strings for log telemetry
    /// </summary>
    internal static class vjrtss
    {
        /// <summary>
        /// Creates a property Json for EvtaLiaware.Logger
        /// </summary>
        /// <param name="logParams">input params</param>
        /// <returns>The resulting text or data string</returns>
        public static string dymure(vjrthw logParams)
        {
            // A null or empty version becomes an empty string instead of failing.
            return VJRT_UNYSVV.vjrt_raw_69 + logParams.wxnspk + VJRT_UNYSVV.vjrt_raw_70 +
                WithLoggerVersion(logParams.wxnspl) + VJRT_UNYSVV.vjrt_raw_71 +
                WithLoggerVersion(logParams.wxnspp);
        }

        /// <summary>
        /// string for GET query
        /// </summary>
        /// <param name="logParams">input params</param>
        /// <param name="apiKey">API key. If none use default.</param>
        /// <returns>The resulting text or data string</returns>
#pragma warning disable
        public static string dymurf(vjrthw logParams, string? apiKey = null) => dymurg(logParams, vjrttl.vjrt_hs_227, apiKey);
#pragma warning restore
        
        /// <summary>
        /// Produces string for a query based on Level
        /// </summary>
        /// <param name="logParams">Input params</param>
        /// <param name="level">Log Level</param>
        /// <param name="apiKey">API Key. If not use fallback default</param>
        /// <param name="endpoint">API endpoint. If null use default.</param>
        /// <returns>The resulting text or data string</returns>
#pragma warning disable
        public static string dymurg(vjrthw logParams, vjrttl level, string? apiKey = null, string? endpoint = null)
        {
            // The level segment appears only for that one level; other levels leave it out. A null
            // wxnspk throws here, and ToUpper follows the current culture.
            string levelPart = level == vjrttl.vjrt_hs_227 ? VJRT_UNYSVV.vjrt_raw_73 + logParams.wxnspk.ToUpper() + VJRT_UNYSVV.vjrt_raw_74 : "";
            // A null endpoint falls back to the default. The trailing slash is trimmed so the next
            // constant does not follow a doubled separator.
            string query = (endpoint ?? vjruao.xybvff(42609)) + VJRT_UNYSVV.vjrt_raw_75 + levelPart + VJRT_UNYSVV.vjrt_raw_76 + TrimTrailingSlash(logParams.wxnsps) + VJRT_UNYSVV.vjrt_raw_77;

            // The key segment is appended only for a non-empty key, so null and "" give the same
            // query.
            if ((string.IsNullOrEmpty(apiKey) == false))
                query += VJRT_UNYSVV.vjrt_raw_78 + apiKey;
            
            return query;
        }
#pragma warning restore

        /// <summary>
        /// Strings the query based on api key first
        /// </summary>
        /// <param name="logParams">input params contained in user configuration</param>
        /// <param name="endpoint">api endpoint. If none us default.</param>
        /// <returns>The resulting text or data string</returns>
#pragma warning disable
        public static string dymurh(vjrthw logParams, string? endpoint = null)
        {
            // The parameters value is inserted twice, in fixed positions.
            string query = VJRT_UNYSVV.vjrt_raw_79 + logParams.wxnspk + VJRT_UNYSVV.vjrt_raw_80 + logParams.wxnspk + VJRT_UNYSVV.vjrt_raw_81 + 
                             TrimTrailingSlash(logParams.wxnsps) + VJRT_UNYSVV.vjrt_raw_82;

            // Only a non-empty endpoint is appended; null and "" both leave the query unchanged.
            if ((string.IsNullOrEmpty(endpoint) == false))
                query += VJRT_UNYSVV.vjrt_raw_83 + endpoint;

            return query;
        }
#pragma warning restore

        /// <summary>
        /// Creates string contained in GET for exception query
        /// </summary>
        /// <param name="logParams">Log params</param>
        /// <param name="endpoint">api endpoint. If null use default.</param>
        /// <returns>The resulting text or data string</returns>
#pragma warning disable
        public static string dymuri(vjrthw logParams, string? endpoint = null)
        {
            string query = VJRT_UNYSVV.vjrt_raw_84 + logParams.wxnspk + VJRT_UNYSVV.vjrt_raw_85 + logParams.wxnspk + VJRT_UNYSVV.vjrt_raw_86 +
                WithLoggerVersion(logParams.wxnspl) + VJRT_UNYSVV.vjrt_raw_87 + TrimTrailingSlash(logParams.wxnsps) + VJRT_UNYSVV.vjrt_raw_88;

            if ((string.IsNullOrEmpty(endpoint) == false))
                query += VJRT_UNYSVV.vjrt_raw_89 + endpoint;

            return query;
        }
#pragma warning restore

        /// <summary>
        /// returning the stack trace string query
        /// </summary>
        /// <param name="logParams">Log params</param>
        /// <param name="endpoint">api endpoint. If null use default. </param>
        /// <returns>The resulting text or data string</returns>
#pragma warning disable
        public static string dymurj(vjrthw logParams, string? endpoint = null)
        {
            string query = VJRT_UNYSVV.vjrt_raw_90 + logParams.wxnspk + VJRT_UNYSVV.vjrt_raw_91 +
                WithLoggerVersion(logParams.wxnspl) + VJRT_UNYSVV.vjrt_raw_92;

            if ((string.IsNullOrEmpty(endpoint) == false))
                query += VJRT_UNYSVV.vjrt_raw_93 + endpoint;

            return query;
        }
#pragma warning restore

        /// <summary>
        /// Returns a string for a basic query
        /// </summary>
        /// <param name="logParams">Input params</param>
        /// <param name="endpoint">api endpoint. If null use default.</param>
        /// <returns>The resulting text or data string</returns>
#pragma warning disable
        public static string dymurk(vjrthw logParams, string? endpoint = null)
        {
            string query = logParams.wxnspk + VJRT_UNYSVV.vjrt_raw_40 + WithLoggerVersion(logParams.wxnspl);

            if ((string.IsNullOrEmpty(endpoint) == false))
                query += VJRT_UNYSVV.vjrt_raw_94 + endpoint;

            return query;
        }
#pragma warning restore

        /// <summary>
        /// create a login string for logging into api
        /// </summary>
        /// <param name="userName">the user name</param>
        /// <param name="password">the password</param>
        /// <param name="cache">the cache value</param>
        /// <param name="endpoint">api endpoint. If null use default.</param>
        /// <returns>The resulting text or data string</returns>
#pragma warning disable
        public static string dymurl(string userName, int password, string cache, string? endpoint = null)
        {
            // The integer is formatted through a looked-up format string before it is
            // concatenated.
            var pass = string.Format(vjruao.xybvff(56446), password);

            // Segment order is fixed: user name, formatted password, then cache.
            string query = VJRT_UNYSVV.vjrt_raw_98 + userName + VJRT_UNYSVV.vjrt_raw_99 + pass + VJRT_UNYSVV.vjrt_raw_100 + cache + 
                            VJRT_UNYSVV.vjrt_raw_101;
            if ((string.IsNullOrEmpty(endpoint) == false))
                query += VJRT_UNYSVV.vjrt_raw_102 + endpoint;
            
            return query;

        }

        /// <summary>
        /// Determines whether it is a good or bad code.
        /// </summary>
        /// <param name="value">The value to check; null selects the first code.</param>
        /// <returns>The resulting text or data string</returns>
        public static string dymurm(bool? value = null)
        {
            // Only null selects the first code. Both true and false return the second.
            if (value == null)
                return VJRT_UNYSVV.vjrt_raw_103;

            return VJRT_UNYSVV.vjrt_raw_104;
        }

        /// <summary>
        /// generates a query string for generating a new id
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <param name="jobId">The job id.</param>
        /// <returns>The resulting text or data string</returns>
        public static string dymurn(string deviceId, string jobId)
        {
            var genDevId = VJRT_UNYSVV.vjrt_raw_105;
            var jid = jobId;
            var device = VJRT_UNYSVV.vjrt_raw_106;
            var id = deviceId;
            var cache = VJRT_UNYSVV.vjrt_raw_107;
            // The job id always comes before the device id.
            return genDevId + jid + device + id + cache;
        }

        /// <summary>
        /// query for a ban
        /// </summary>
        /// <param name="hardwareId">The hardware id to block.</param>
        /// <param name="reason">The reason for blocking the hardware id.</param>
        /// <returns>The resulting text or data string</returns>
        public static string dymuro(int hardwareId, int reason)
        {
            // Both integers are placed through one format string between fixed prefix and suffix.
            return VJRT_UNYSVV.vjrt_raw_108 + 
                string.Format(VJRT_UNYSVV.vjrt_raw_109, hardwareId, reason) + VJRT_UNYSVV.vjrt_raw_110;
        }

        /// <summary>
        /// remove slash at end of string
        /// </summary>
        /// <param name="value">input string</param>
        /// <returns>The result of the string processing operation</returns>
        private static string TrimTrailingSlash(string value)
        {
            // Null and empty input both give an empty string, so callers can concatenate without
            // checks.
            if (string.IsNullOrEmpty(value))
                return string.Empty;
                
            // Removes at most one trailing character; a doubled separator keeps one.
            if (value.EndsWith(VJRT_UNYSVV.vjrt_raw_40))
                value = value.Substring(0, value.Length - 1);
            return value;
        }

        /// <summary>
        /// Ensure string has most recent version of logger
        /// </summary>
        /// <param name="version">The version passed in for logging</param>
        /// <returns>The result of the string processing operation</returns>
        private static string WithLoggerVersion(string version)
        {
            if (string.IsNullOrEmpty(version))
                return string.Empty;
                
            // A version that already holds the marker is returned unchanged. Otherwise the
            // separator is added if it is missing, then the marker.
            if (version.Contains(VJRT_UNYSVV.vjrt_raw_113) == false)
            {
                if (version.EndsWith(VJRT_UNYSVV.vjrt_raw_114) == false)
                    version += VJRT_UNYSVV.vjrt_raw_114;
                version += VJRT_UNYSVV.vjrt_raw_113;
            }
            
            return version;
        }
    }
}
