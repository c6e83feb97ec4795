/*
 * Decides whether a license key may be used for a product by combining local checks on the key, a
 * cached earlier verdict and a remote HTTP lookup. pmisjy first asks oxyiwi about the key. It then
 * loads the cached oxyivo record once per process through oxyixk and builds an oxyiwu query. When
 * IsCacheValid accepts the cache, pmisjy returns without a network call. Otherwise it calls pmiska
 * synchronously, then either throws LicensingException on the decoded oxyiwn response or records
 * the outcome through StoreResult. The static fields cachedResult and requiresOnlineCheck are
 * shared by every call and rewritten by pmisjy and StoreResult.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions
{
    internal static class oxyivp
    {
        const int LimitValue = 3;
        /// <summary>
        /// Name of the environment variable that pmiska reads; when it is unset, defaultEndpoint is
        /// used instead.
        /// </summary>
        static readonly string endpointVariable;
        /// <summary>
        /// Besides being the fallback base address, this value is the text that pmiska masks in
        /// logged exception messages.
        /// </summary>
        static readonly string defaultEndpoint;
        static readonly string fallbackText;
        static readonly string noticeText;
        /// <summary>
        /// Stays null until pmisjy first loads it. After that it is replaced only by StoreResult.
        /// IsCacheValid, HasCurrentCacheVersion, NextFailureCount and HasReachedFailureLimit all
        /// read it.
        /// </summary>
        static oxyivo cachedResult;
        /// <summary>
        /// Rewritten on every pmisjy call from oxyiwi.pqyvcn. It is a field rather than a local so
        /// that BuildOfflineMessage can choose its wording from it.
        /// </summary>
        static bool requiresOnlineCheck;
        internal static bool pmisjy(string licenseKey, oxyilj product)
        {
            // Keys accepted by oxyiwi.pqyvco skip every later step, including the cache and the
            // network.
            if (oxyiwi.pqyvco(licenseKey))
            {
                return oxyjch.gvdrlk(1) != 0;
            }
            requiresOnlineCheck = oxyiwi.pqyvcn(licenseKey);
            bool isLimitedKey = oxyiwi.pqyvcp(licenseKey);
            // When oxyiwk.lqehov is false and the key needs no online check, pmisjy returns before
            // the cache is ever loaded.
            if (!oxyiwk.lqehov() && !requiresOnlineCheck)
            {
                return oxyjch.gvdrlk(1) != 0;
            }
            // The cache is read from oxyixk only on the first call. Later calls reuse the
            // in-memory record that StoreResult replaces.
            if (cachedResult == null)
            {
                cachedResult = oxyixk<oxyivo>.oobdpi(product.xestlm, "");
            }
            // A null product name or key is replaced by an empty string before hashing. keyInfo
            // can still be null, in which case the query gets a null second argument.
            oxyivw keyInfo = oxyivw.vvqjpd(product.xestlm ?? "", oxyixh.gwockq(licenseKey ?? "", product));
            oxyiwu query = oxyiwu.hfrdtb<oxyivo>(licenseKey, keyInfo?.fmxexo);
            // A valid cache ends the call, except for limited keys whose record siuvyy differs
            // from oxyivo.kqxldi. Those keys log and fall through to the online lookup.
            if (IsCacheValid(query, product))
            {
                if (isLimitedKey && !HasCurrentCacheVersion())
                {
                    EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(33754) + product.xestlm + oxyjcg.gvdrlh(33409), (ConsoleColor)oxyjch.gvdrlk(10));
                }
                else
                {
                    return oxyjch.gvdrlk(1) != 0;
                }
            }
            EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(33516) + product.xestlm + oxyjcg.gvdrlh(33409), (ConsoleColor)oxyjch.gvdrlk(10));
            // .Result blocks the caller until the request finishes. pmiska catches its own
            // exceptions, so a failed request arrives here as null rather than as a thrown error.
            oxyiwn response = pmiska(query).Result;
            // The checks on a null response run in this order. Online-required keys throw. Limited
            // keys throw once their stored failure count reaches oxyjch.gvdrlk(7). Any other key
            // is recorded as a failed attempt, which raises the count used by later calls.
            if (response == null)
            {
                if (requiresOnlineCheck)
                {
                    throw new LicensingException(BuildOfflineMessage(product));
                }
                if (isLimitedKey && HasReachedFailureLimit(oxyjch.gvdrlk(7)))
                {
                    throw new LicensingException(oxyiwc.vwifva(product, null));
                }
                if (oxyiwi.pqyvcq(licenseKey))
                {
                    string productText = product.xestls;
                    string notice = noticeText;
                    System.Console.ForegroundColor = (ConsoleColor)oxyjch.gvdrlk(43);
                    System.Console.WriteLine(oxyiwc.vwifvd(productText, notice));
                    System.Console.ResetColor();
                }
                StoreResult(licenseKey, product, query, oxyjch.gvdrlk(0) != 0);
                return oxyjch.gvdrlk(1) != 0;
            }
            // A null oaknnu skips this check; only an explicit false rejects the key.
            if (response.oaknnu.HasValue)
            {
                if (!response.oaknnu.Value)
                {
                    string message = oxyiwc.vwifuy(product, response.oaknnt);
                    throw new LicensingException(message);
                }
            }
            if (requiresOnlineCheck)
            {
                // For online-required keys, a missing oaknns is treated the same as false.
                if (!response.oaknns.HasValue || response.oaknns.HasValue && !response.oaknns.Value)
                {
                    string message = oxyiwc.vwifuy(product, response.oaknnt);
                    throw new LicensingException(message);
                }
            }
            if (response.oaknnw)
            {
                string message = oxyiwc.vwifuz(product, response.oaknnt);
                throw new LicensingException(message);
            }
            // The message uses oaknny.ndnvjq when it is present and falls back to fallbackText
            // when oaknny or its value is null.
            if (isLimitedKey && response.oaknnx)
            {
                string message = oxyiwc.vwifvb(product.xestlm, response.oaknny?.ndnvjq ?? fallbackText, response.oaknnt);
                throw new LicensingException(message);
            }
            // Reached only when none of the response checks threw. The stored record then carries
            // a cleared failure count.
            StoreResult(licenseKey, product, query, oxyjch.gvdrlk(1) != 0);
            return oxyjch.gvdrlk(1) != 0;
        }
        /// <summary>
        /// string.Concat treats unassigned array slots as empty, so only the slots filled here
        /// appear in the text. This must run after pmisjy has set requiresOnlineCheck, because slot
        /// gvdrlk(1) depends on that field.
        /// </summary>
        static string BuildOfflineMessage(oxyilj product)
        {
            string[] parts = new string[oxyjch.gvdrlk(17)];
            parts[oxyjch.gvdrlk(0)] = oxyjcg.gvdrlh(33499);
            parts[oxyjch.gvdrlk(1)] = requiresOnlineCheck ? oxyjcg.gvdrlh(34108) : oxyjcg.gvdrlh(33490);
            parts[oxyjch.gvdrlk(4)] = oxyjcg.gvdrlh(34097);
            parts[oxyjch.gvdrlk(7)] = product.xestlm;
            parts[oxyjch.gvdrlk(9)] = oxyjcg.gvdrlh(34053);
            parts[oxyjch.gvdrlk(16)] = product.xestlq ?? fallbackText;
            parts[oxyjch.gvdrlk(10)] = oxyjcg.gvdrlh(34269);
            return string.Concat(parts);
        }
        /// <summary>
        /// Builds a new HttpClient for each call. Its timeout is oxyjch.gvdrln(12) seconds. The
        /// HTTP status is only logged, so the body is decoded whatever status comes back.
        /// </summary>
        internal static async Task<oxyiwn> pmiska(oxyiwu licenseQuery)
        {
            try
            {
                using var httpClient = new HttpClient();
                httpClient.Timeout = TimeSpan.FromSeconds(oxyjch.gvdrln(12));
                
                var apiEndpoint = Environment.GetEnvironmentVariable(endpointVariable) ?? defaultEndpoint;
                var requestUrl = oxyiwk.lqehpg(apiEndpoint) + licenseQuery.hfrdtd();
                
                var request = new HttpRequestMessage()
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(apiEndpoint + requestUrl)
                };

                var httpResponse = await httpClient.SendAsync(request).ConfigureAwait(oxyjch.gvdrlk(0) != 0);
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(39350) + string.Format(oxyjcg.gvdrlh(39364), httpResponse.StatusCode), (ConsoleColor)oxyjch.gvdrlk(10));
                
                string responseString = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(oxyjch.gvdrlk(0) != 0);
                // The body goes through oxyiwk.lqehpe before oxyiwn.wujxcb parses it. A null parse
                // result is logged and returned as null.
                string decryptedString = oxyiwk.lqehpe(responseString);
                oxyiwn result = oxyiwn.wujxcb(decryptedString);
                
                if (result == null)
                {
                    EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(38948), (ConsoleColor)oxyjch.gvdrlk(10));
                }

                return result;
            }
            catch (Exception exception)
            {
                // Any exception, including a timeout or a bad URI, is logged and turned into a
                // null return. The message first has defaultEndpoint replaced by other text.
                string err = oxyiwk.lqehpf(exception.Message, new Dictionary<string, string> { { defaultEndpoint, oxyjcg.gvdrlh(39029) } });
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(39004) + err + oxyjcg.gvdrlh(39069), (ConsoleColor)oxyjch.gvdrlk(10));
            }
            return null;
        }
        static void StoreResult(string licenseKey, oxyilj product, oxyiwu query, bool succeeded)
        {
            string[] parts = new string[oxyjch.gvdrlk(17)];
            parts[oxyjch.gvdrlk(0)] = oxyjcg.gvdrlh(34266);
            parts[oxyjch.gvdrlk(1)] = succeeded ? oxyjcg.gvdrlh(33917) : oxyjcg.gvdrlh(33819);
            parts[oxyjch.gvdrlk(4)] = oxyjcg.gvdrlh(33906);
            parts[oxyjch.gvdrlk(7)] = succeeded ? oxyjcg.gvdrlh(34019) : oxyjcg.gvdrlh(33946);
            parts[oxyjch.gvdrlk(9)] = oxyjcg.gvdrlh(34046);
            parts[oxyjch.gvdrlk(16)] = product.xestlm;
            parts[oxyjch.gvdrlk(10)] = oxyjcg.gvdrlh(33999);
            EvtaLiaware.Logger.Log(string.Concat(parts), (ConsoleColor)oxyjch.gvdrlk(10));
            
            // Only online-required keys take their day count from pqyvct. For example, if pqyvct
            // returns 2, the expiry is now plus 2 × gvdrlk(102) days.
            int days = oxyiwi.pqyvcn(licenseKey) ? oxyiwi.pqyvct(licenseKey) : oxyjch.gvdrlk(1);
            DateTime expiry = DateTime.UtcNow.AddDays((double)(days * oxyjch.gvdrlk(102)));
            // NextFailureCount runs as a constructor argument, before cachedResult is reassigned,
            // so it still sees the previous record's count. Copying the three slxcy values lets
            // IsCacheValid compare them on the next call.
            cachedResult = new oxyivo(licenseKey, succeeded, product.xestlm, expiry, NextFailureCount(succeeded)) { siuvyz = query.slxcyg, siuvza = query.slxcyh, siuvzb = query.slxcyi };
            cachedResult.oobdpk();
        }
        /// <summary>
        /// Runs the checks in a fixed order, and the first failure logs its own message and rejects
        /// the cache. The record must be non-null and have vjwnki set. It must match the product
        /// name, the query's ykqfjj and the three slxcy values. It must also have neither siuvze
        /// nor cypgdh set.
        /// </summary>
        static bool IsCacheValid(oxyiwu query, oxyilj product)
        {
            if (cachedResult == null)
            {
                return oxyjch.gvdrlk(0) != 0;
            }
            if (!cachedResult.vjwnki)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(33993), (ConsoleColor)oxyjch.gvdrlk(10));
                return oxyjch.gvdrlk(0) != 0;
            }
            if (cachedResult.cypgda != product.xestlm)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(34603), (ConsoleColor)oxyjch.gvdrlk(10));
                return oxyjch.gvdrlk(0) != 0;
            }
            if (cachedResult.cypgcz != query.ykqfjj)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(34561), (ConsoleColor)oxyjch.gvdrlk(10));
                return oxyjch.gvdrlk(0) != 0;
            }
            if (cachedResult.siuvyz != query.slxcyg)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(34635), (ConsoleColor)oxyjch.gvdrlk(10));
                return oxyjch.gvdrlk(0) != 0;
            }
            if (cachedResult.siuvza != query.slxcyh)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(34722), (ConsoleColor)oxyjch.gvdrlk(10));
                return oxyjch.gvdrlk(0) != 0;
            }
            if (cachedResult.siuvzb != query.slxcyi)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(34710), (ConsoleColor)oxyjch.gvdrlk(10));
                return oxyjch.gvdrlk(0) != 0;
            }
            if (cachedResult.siuvze)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(34800) + string.Format(oxyjcg.gvdrlh(34770), cachedResult.cypgdc), (ConsoleColor)oxyjch.gvdrlk(10));
                return oxyjch.gvdrlk(0) != 0;
            }
            if (cachedResult.cypgdh)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(34361) + string.Format(oxyjcg.gvdrlh(34305), cachedResult.cypgdb), (ConsoleColor)oxyjch.gvdrlk(10));
                return oxyjch.gvdrlk(0) != 0;
            }
            EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(34402) + string.Format(oxyjcg.gvdrlh(34305), cachedResult.cypgdb), (ConsoleColor)oxyjch.gvdrlk(10));
            return oxyjch.gvdrlk(1) != 0;
        }
        /// <summary>
        /// With no cached record, this returns the gvdrlk(0) comparison.
        /// </summary>
        static bool HasCurrentCacheVersion()
        {
            if (cachedResult != null)
            {
                return cachedResult.siuvyy == oxyivo.kqxldi;
            }
            return oxyjch.gvdrlk(0) != 0;
        }
        /// <summary>
        /// A success returns null, which clears the stored count. A failure adds gvdrlk(1) to the
        /// previous count, with null counting as 0. With no record at all, the count starts at
        /// gvdrlk(1).
        /// </summary>
        static int? NextFailureCount(bool succeeded)
        {
            if (succeeded)
            {
                return null;
            }
            if (cachedResult != null)
            {
                int? previous = cachedResult.siuvzc;
                return previous.GetValueOrDefault() + oxyjch.gvdrlk(1);
            }
            return oxyjch.gvdrlk(1);
        }
        /// <summary>
        /// Only a cached record with a non-null siuvzc is compared against limit. A missing record
        /// or a null count yields the gvdrlk(0) comparison.
        /// </summary>
        static bool HasReachedFailureLimit(int limit)
        {
            if (cachedResult != null)
            {
                if (cachedResult.siuvzc.HasValue)
                {
                    return (cachedResult.siuvzc.Value < limit ? 1 : 0) == oxyjch.gvdrlk(0);
                }
            }
            return oxyjch.gvdrlk(0) != 0;
        }
        /// <summary>
        /// Fills the readonly text fields once per process, before any member of the class is used.
        /// </summary>
        static oxyivp()
        {
            endpointVariable = oxyjcg.gvdrlh(34371);
            defaultEndpoint = oxyjcg.gvdrlh(34491);
            fallbackText = oxyjcg.gvdrlh(34512);
            noticeText = oxyjcg.gvdrlh(39278);
            requiresOnlineCheck = oxyjch.gvdrlk(0) != 0;
        }
    }
}
