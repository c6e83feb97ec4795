/*
 * Holds static tables keyed by normalized product name and answers whether a product is known and
 * whether it needs a key check. bfvbxx and bfvbxy can be assigned from outside. KeyRules has only
 * private accessors. Callers must assign these tables before using the checks, because ContainsKey
 * on a null dictionary throws. jpljtp depends on jpljtq and a new ojvtqz built for the key.
 */
using System;
using System.Collections.Generic;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtqj
    {
        private static Dictionary<string, int[]>                  productCodes;
        private static Dictionary<string, string>                 productNames;
        private static Dictionary<string, bool>                   productKeyRules;
        public static  Dictionary<string, int[]> bfvbxx
        {
            get => productCodes;
            set => productCodes = value;
        }
        public static  Dictionary<string, string> bfvbxy
        {
            get => productNames;
            set => productNames = value;
        }
        private static Dictionary<string, bool> KeyRules
        {
            get => productKeyRules;
            set => productKeyRules = value;
        }

        public static bool jpljto(string productName, out string error)
        {
            // Normalizes by upper-casing invariantly, trimming, then replacing one string with
            // another. A null productName throws here.
            productName = productName.ToUpperInvariant().Trim().Replace(ojvtzh.wdvcvz(36738), ojvtzh.wdvcvz(36798));
            // A name must be present in both tables. The first missing one sets error and returns
            // the wdvcwd(0) result.
            if (!bfvbxx.ContainsKey(productName))
            {
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(36768), (ConsoleColor)ojvtzi.wdvcwd(8));
                error = ojvtzh.wdvcvz(35845) + productName + ojvtzh.wdvcvz(35887);
                return ojvtzi.wdvcwd(0) != 0;
            }

            if (!bfvbxy.ContainsKey(productName))
            {
                error = ojvtzh.wdvcvz(35956);
                EvtaLiaware.Logger.Log(error, (ConsoleColor)ojvtzi.wdvcwd(8));
                return ojvtzi.wdvcwd(0) != 0;
            }

            error = null;
            return ojvtzi.wdvcwd(1) != 0;
        }

        /// <summary>
        /// Rejects only when jpljtq marks the product and the built license has neither ntkaqv nor
        /// ntkaqs. In every other case error is null.
        /// </summary>
        public static bool jpljtp(string licenseKey, ojvtgd product, out string error)
        {
            var license = new ojvtqz(licenseKey, product);
            if (ojvtqj.jpljtq(product) && !license.ntkaqv && !license.ntkaqs)
            {
                error = ojvtzh.wdvcvz(35996) + product.vjtrwi + ojvtzh.wdvcvz(35976);
                return ojvtzi.wdvcwd(0) != 0;
            }

            error = null;
            return ojvtzi.wdvcwd(1) != 0;
        }

        public static bool jpljtq(ojvtgd product)
        {
            var productName = product.vjtrwi.ToUpperInvariant().Trim().Replace(ojvtzh.wdvcvz(36005), ojvtzh.wdvcvz(36039));
            // A product name with no entry gives the wdvcwd(0) result.
            if (KeyRules.ContainsKey(productName))
            {
                return KeyRules[productName];
            }

            return ojvtzi.wdvcwd(0) != 0;
        }
    }
}
