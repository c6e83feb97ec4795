/*
 * Answers per-product questions from three static lookup tables, each keyed by a normalized
 * product name. jamybl requires the key to be present in both wjtocw and wjtocx and builds a
 * failure message through oxyiwc.vwifuy. jamybn reads a flag from FlagsByProduct and treats a
 * missing key as the gvdrlk(0) comparison. jamybm rejects a product flagged by jamybn unless the
 * key's oxyiwi has one of three properties set.
 */
using System;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal static class oxyivq
    {
        /// <summary>
        /// None of these tables has an initializer, so callers must assign wjtocw and wjtocx before
        /// calling jamybl.
        /// </summary>
        static Dictionary<string, int[]> numbersByProduct;
        static Dictionary<string, string> textByProduct;
        static Dictionary<string, bool> flagsByProduct;
        public static Dictionary<string, int[]> wjtocw { get => numbersByProduct; set => numbersByProduct = value; }
        public static Dictionary<string, string> wjtocx { get => textByProduct; set => textByProduct = value; }
        static Dictionary<string, bool> FlagsByProduct { get => flagsByProduct; set => flagsByProduct = value; }
        public static bool jamybl(oxyilj product, out string message)
        {
            // The key is uppercased invariantly, trimmed and given one substring replacement.
            // jamybn applies its own pair of replacement strings.
            string key = product.xestlm.ToUpperInvariant().Trim().Replace(oxyjcg.gvdrlh(39151), oxyjcg.gvdrlh(39164));

            if (!wjtocw.ContainsKey(key))
            {
                EvtaLiaware.Logger.Log(oxyjcg.gvdrlh(39155), (ConsoleColor)oxyjch.gvdrlk(10));
                string reason = oxyjcg.gvdrlh(39741) + key + oxyjcg.gvdrlh(39785);
                message = oxyiwc.vwifuy(product, reason);
                return oxyjch.gvdrlk(0) != 0;
            }

            // Unlike the branch above, this one logs the final message itself rather than a fixed
            // text.
            if (!wjtocx.ContainsKey(key))
            {
                string reason = oxyjcg.gvdrlh(39804);
                message = oxyiwc.vwifuy(product, reason);
                EvtaLiaware.Logger.Log(message, (ConsoleColor)oxyjch.gvdrlk(10));
                return oxyjch.gvdrlk(0) != 0;
            }

            message = null;
            return oxyjch.gvdrlk(1) != 0;
        }
        public static bool jamybm(string licenseKey, oxyilj product, out string message)
        {
            var license = new oxyiwi(licenseKey, product);

            // Fails only when the product is flagged and jkjmgv, jkjmgs and jkjmgy are all false
            // on a freshly built oxyiwi.
            if (jamybn(product) && !license.jkjmgv && !license.jkjmgs && !license.jkjmgy)
            {
                string reason = oxyjcg.gvdrlh(39867) + product.xestlm + oxyjcg.gvdrlh(39861);
                message = oxyiwc.vwifuy(product, reason);
                return oxyjch.gvdrlk(0) != 0;
            }

            message = null;
            return oxyjch.gvdrlk(1) != 0;
        }
        public static bool jamybn(oxyilj product)
        {
            string key = product.xestlm.ToUpperInvariant().Trim().Replace(oxyjcg.gvdrlh(39918), oxyjcg.gvdrlh(39463));
            
            if (FlagsByProduct.ContainsKey(key))
            {
                return FlagsByProduct[key];
            }
            return oxyjch.gvdrlk(0) != 0;
        }
    }
}
