/*
 * Checks a license key against a revocation list stored as an embedded resource. fcsccn hashes the
 * key with oxyiwk.lqehph and reads the resource bytes as UTF-8 JSON. It then deserializes them
 * with fcscco and reports the key as revoked only if the first entry whose ykqfjj equals the hash
 * has sknevp set. fcsccp writes such a list back as indented JSON.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Text;

namespace Iron.Ocr.Extensions
{
    internal static class oxyivr
    {
        public static bool fcsccn(string licenseKey, oxyilj product, out string message)
        {
            message = null;
            // A null, empty or whitespace key returns the gvdrlk(0) comparison with a null
            // message, without reading the resource.
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return oxyjch.gvdrlk(0) != 0;
            }

            var keyHash = oxyiwk.lqehph(licenseKey ?? "");
            var revocationJson = ReadRevocationList();
            var revokedKeys = fcscco(revocationJson);
            // Find returns the first matching entry, so later duplicates of the same hash are
            // ignored.
            var matchingKey = revokedKeys.Find(k => k.ykqfjj == keyHash);
            
            if (matchingKey != null && matchingKey.sknevp)
            {
                message = oxyiwc.vwifuz(product, matchingKey.sknevm);
                return oxyjch.gvdrlk(1) != 0;
            }
            
            return oxyjch.gvdrlk(0) != 0;
        }

        /// <summary>
        /// JSON that reads as null gives an empty list. Malformed JSON is logged and also gives an
        /// empty list, in which case no key matches.
        /// </summary>
        public static List<oxyiwy> fcscco(string json)
        {
            try
            {
                var deserialised = JsonConvert.DeserializeObject<List<oxyiwy>>(json)
                                  ?? new List<oxyiwy>();
                return deserialised;
            }
            catch (Exception e)
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(37244) + e.Message + oxyjcg.gvdrlh(37288), (ConsoleColor)oxyjch.gvdrlk(10));
            }

            return new List<oxyiwy>();
        }

        public static string fcsccp(List<oxyiwy> entries)
        {
            return JsonConvert.SerializeObject(entries, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Reads and decodes the resource on every call; nothing is cached.
        /// </summary>
        static string ReadRevocationList()
        {
            var bytes = EvtaLiaware.Licenses.Properties.Resources.mnqpqa;

            using var mem = new System.IO.MemoryStream(bytes);
            using var reader = new System.IO.StreamReader(mem, Encoding.UTF8);
            return reader.ReadToEnd();
        }
    }
}
