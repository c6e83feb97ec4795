/*
 * Decides whether a license key is accepted for a product by combining a cached earlier result
 * with an HTTP GET to a licensing endpoint. ieetpy returns early based on ojvtqz.bulrkk, then on
 * ojvtrb.hjwpxv and strictMode, loads cachedValidation lazily and asks IsCachedValid before
 * calling the server through ieetqa. The response's flags decide whether a LicensingException is
 * thrown. Otherwise StoreResult replaces cachedValidation with a new expiry. strictMode and
 * cachedValidation are static and shared by every call, so both reflect the most recent key that
 * got past the first check.
 */
using EvtaLiaware.Exceptions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtqi
    {
        /// <summary>
        /// Names an environment variable; when it is set, ieetqa uses its value instead of
        /// defaultUrl.
        /// </summary>
        private static readonly string urlVariableName = ojvtzh.wdvcvz(32932);
        private static readonly string defaultUrl = ojvtzh.wdvcvz(33006);
        /// <summary>
        /// Used by BuildFailureMessage only when product.vjtrwm is null.
        /// </summary>
        private static readonly string fallbackText = ojvtzh.wdvcvz(33088);
        /// <summary>
        /// Null until the first ieetpy call that gets past the early returns loads it. StoreResult
        /// replaces it after each server round trip.
        /// </summary>
        private static ojvtqh cachedValidation;
        /// <summary>
        /// Overwritten by each ieetpy call that gets past the first check. BuildFailureMessage also
        /// reads it.
        /// </summary>
        private static bool strictMode = ojvtzi.wdvcwd(0) != 0;
        internal static bool ieetpy(string licenseKey, ojvtgd product)
        {
            if (ojvtqz.bulrkk(licenseKey))
            {
                return ojvtzi.wdvcwd(1) != 0;
            }

            // Set before the cache and network steps so that the null-response branch, the
            // response checks and BuildFailureMessage all use this key's mode.
            strictMode = ojvtqz.bulrkj(licenseKey);
            // Unless ojvtrb.hjwpxv holds or strictMode is on, the method returns here without
            // touching the cache or the network.
            if (!ojvtrb.hjwpxv() && !strictMode)
            {
                return ojvtzi.wdvcwd(1) != 0;
            }

            if (cachedValidation == null)
            {
                // Loaded only while the field is null, so it happens once per process. After that
                // the loaded or stored value is reused.
                cachedValidation = ojvtrq<ojvtqh>.htktxx(product.vjtrwi, "");
            }
            // The request's usqhcf, nboyji and nboyjj are compared with the cached entry in
            // IsCachedValid.
            var request = ojvtrg.kuyxqs<ojvtqh>(licenseKey);
            if (IsCachedValid(request, product))
            {
                return ojvtzi.wdvcwd(1) != 0;
            }

            EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33916) + product.vjtrwi + ojvtzh.wdvcvz(34003), (ConsoleColor)ojvtzi.wdvcwd(8));
            // .Result blocks until ieetqa completes. ieetqa catches its own exceptions and returns
            // null, so transport, timeout and parse failures all arrive at the null branch below.
            var response = ieetqa(request).Result;
            if (response == null)
            {
                // With no response, strict mode throws. Otherwise a result is stored with the
                // wdvcwd(0) flag and the call still returns.
                if (strictMode)
                {
                    throw new LicensingException(BuildFailureMessage(product));
                }

                StoreResult(licenseKey, product, request, ojvtzi.wdvcwd(0) != 0);
                return ojvtzi.wdvcwd(1) != 0;
            }

            // tjlkcu is tri-state: null skips this check, and only an explicit false throws.
            if (response.tjlkcu.HasValue)
            {
                if (!response.tjlkcu.Value)
                {
                    throw new LicensingException(response.tjlkct ?? (ojvtzh.wdvcvz(34005)));
                }
            }

            if (strictMode)
            {
                // In strict mode tjlkcs must be present and true. Null and false both throw.
                if (!response.tjlkcs.HasValue || (response.tjlkcs.HasValue && !response.tjlkcs.Value))
                {
                    throw new LicensingException(response.tjlkct ?? (ojvtzh.wdvcvz(34040)));
                }
            }

            // Checked in every mode. Each throw uses tjlkct when the server sent one, otherwise
            // fixed text.
            if (response.tjlkcw)
            {
                throw new LicensingException(response.tjlkct ?? (ojvtzh.wdvcvz(34071)));
            }

            // Reached only after every response check has passed.
            StoreResult(licenseKey, product, request, ojvtzi.wdvcwd(1) != 0);
            return ojvtzi.wdvcwd(1) != 0;
        }
        /// <summary>
        /// Chooses one of two fragments by strictMode and appends the product name and vjtrwm, or
        /// fallbackText when that is null.
        /// </summary>
        private static string BuildFailureMessage(ojvtgd product)
        {
            return ojvtzh.wdvcvz(34101) + (strictMode ? ojvtzh.wdvcvz(34092) : ojvtzh.wdvcvz(34106)) + ojvtzh.wdvcvz(34137)
                   + product.vjtrwi + ojvtzh.wdvcvz(34124)
                   + (product.vjtrwm ?? fallbackText)
                   + ojvtzh.wdvcvz(33330);
        }
        /// <summary>
        /// Sends a GET to baseUrl followed by ojvtrb.hjwpyg(baseUrl) and request.kuyxqu(). Each
        /// call creates and disposes its own HttpClient. Any exception is logged and turned into a
        /// null result.
        /// </summary>
        internal static async Task<ojvtrd> ieetqa(ojvtrg request)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // A request that runs past this limit throws, and the catch below turns that
                    // into null.
                    client.Timeout = TimeSpan.FromSeconds(ojvtzi.wdvcwg(31));
                    var baseUrl = Environment.GetEnvironmentVariable(urlVariableName) ?? defaultUrl;
                    var path = ojvtrb.hjwpyg(baseUrl) + request.kuyxqu();
                    var message = new HttpRequestMessage
                                 {
                                         Method = HttpMethod.Get, RequestUri = new Uri(baseUrl + path)
                                 };

                    // The status code is only logged. The body is read and parsed whatever the
                    // status is.
                    var httpResponse = await client.SendAsync(message).ConfigureAwait(false);
                    EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33179) + string.Format(ojvtzh.wdvcvz(33239), httpResponse.StatusCode), (ConsoleColor)ojvtzi.wdvcwd(8));
                    var content = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var cleanedContent = ojvtrb.hjwpye(content);
                    EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33228) + cleanedContent + ojvtzh.wdvcvz(36448), (ConsoleColor)ojvtzi.wdvcwd(8));
                    var result = ojvtrd.fhumcp(cleanedContent);
                    // A null from fhumcp is logged and returned, so the caller treats it the same
                    // as a network failure.
                    if (result == null)
                    {
                        EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(36450), (ConsoleColor)ojvtzi.wdvcwd(8));
                    }

                    return result;
                }
            }
            catch (Exception exception)
            {
                // Before logging, the exception message goes through ojvtrb.hjwpyf together with a
                // map keyed by defaultUrl.
                var errorMessage = ojvtrb.hjwpyf(exception.Message, new Dictionary<string, string>
                                                   {
                                                           {defaultUrl, ojvtzh.wdvcvz(36573)}
                                                   });
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(36611) + errorMessage + ojvtzh.wdvcvz(36448), (ConsoleColor)ojvtzi.wdvcwd(8));
            }

            return null;
        }
        private static void StoreResult(string licenseKey, ojvtgd product, ojvtrg request, bool isValid)
        {
            EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33315) + (isValid ? ojvtzh.wdvcvz(33387) : ojvtzh.wdvcvz(33349))
                       + ojvtzh.wdvcvz(33429) + (isValid ? ojvtzh.wdvcvz(33489) : ojvtzh.wdvcvz(33453))
                       + ojvtzh.wdvcvz(33535) + product.vjtrwi + ojvtzh.wdvcvz(33552), (ConsoleColor)ojvtzi.wdvcwd(8));
            // When bulrkj holds, the key supplies the period through bulrkl. Otherwise the
            // wdvcwd(1) value is used. The period is then multiplied by wdvcwd(108) to give days
            // from now in UTC.
            var period = ojvtqz.bulrkj(licenseKey) ? ojvtqz.bulrkl(licenseKey) : ojvtzi.wdvcwd(1);
            var expiry = DateTime.UtcNow.AddDays(period * ojvtzi.wdvcwd(108));
            // nboyji and nboyjj are copied from the request so that a later IsCachedValid can
            // compare them.
            cachedValidation = new ojvtqh(licenseKey, isValid, product.vjtrwi, expiry) {yvxlok = request.nboyji, yvxlol = request.nboyjj};
            cachedValidation.htktxz();
        }
        /// <summary>
        /// Checks run in this order: yvxlom, product name, key, nboyji, nboyjj, yvxlon, qooyyr. The
        /// first failing check logs and returns the wdvcwd(0) result, and only an entry that passes
        /// all of them returns the wdvcwd(1) result.
        /// </summary>
        private static bool IsCachedValid(ojvtrg request, ojvtgd product)
        {
            if (cachedValidation == null)
            {
                return ojvtzi.wdvcwd(0) != 0;
            }

            if (!cachedValidation.yvxlom)
            {
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33551), (ConsoleColor)ojvtzi.wdvcwd(8));
                return ojvtzi.wdvcwd(0) != 0;
            }

            // String != is an ordinal, case-sensitive comparison, so names that differ only by
            // case count as a mismatch.
            if (cachedValidation.qooyyk != product.vjtrwi)
            {
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33570), (ConsoleColor)ojvtzi.wdvcwd(8));
                return ojvtzi.wdvcwd(0) != 0;
            }

            if (cachedValidation.qooyyj != request.usqhcf)
            {
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33608), (ConsoleColor)ojvtzi.wdvcwd(8));
                return ojvtzi.wdvcwd(0) != 0;
            }

            if (cachedValidation.yvxlok != request.nboyji)
            {
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33724), (ConsoleColor)ojvtzi.wdvcwd(8));
                return ojvtzi.wdvcwd(0) != 0;
            }

            if (cachedValidation.yvxlol != request.nboyjj)
            {
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33728), (ConsoleColor)ojvtzi.wdvcwd(8));
                return ojvtzi.wdvcwd(0) != 0;
            }

            if (cachedValidation.yvxlon)
            {
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(33766) + string.Format(ojvtzh.wdvcvz(32768), cachedValidation.qooyym), (ConsoleColor)ojvtzi.wdvcwd(8));
                return ojvtzi.wdvcwd(0) != 0;
            }

            if (cachedValidation.qooyyr)
            {
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(32843) + string.Format(ojvtzh.wdvcvz(32867), cachedValidation.qooyyl), (ConsoleColor)ojvtzi.wdvcwd(8));
                return ojvtzi.wdvcwd(0) != 0;
            }

            EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(32922) + string.Format(ojvtzh.wdvcvz(32867), cachedValidation.qooyyl), (ConsoleColor)ojvtzi.wdvcwd(8));
            return ojvtzi.wdvcwd(1) != 0;
        }
    }
}
