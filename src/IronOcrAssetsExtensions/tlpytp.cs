/*
 * Mirrors tlpyto with tlpyyf, nvnhcu and qkc. When the lookup of a tlpywa returns one, it derives
 * a cache key, wraps pilawo with it, caches non-null results and records failures under that key.
 * Otherwise it calls qkc with pilawo alone.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpytp : tlpyyt
    {
        public override tlpyzc yuqeeb(string key, tlpyub expiry, Type type, object state)
        {
            tlpyyf token = new tlpyyf();
            tlpywa cache = (tlpywa)tlpyus.rgywif.vgnsyo(typeof(tlpywa));
            if (cache != null)
            {
                token.nvnhcu = expiry;
                return ResolveThroughCache(token, cache, key, type, state);
            }

            token.nvnhcu = pilawo;
            return token.qkc(key, type, state);
        }

        private tlpyzc ResolveThroughCache(tlpyyf token, tlpywa cache, string key, Type type, object state)
        {
            string cacheKey = cache.ubxwys(key);
            token.nvnhcu = new tlpywp(pilawo, cacheKey);
            try
            {
                var result = token.qkc(key, type, state);
                if (result != null)
                    cache.ubxwyt(cacheKey, result);
                return result;
            }
            catch (Exception ex)
            {
                cache.ubxwyu(cacheKey, ex);
                // A bare throw keeps the original stack trace after the failure is recorded.
                throw;
            }
        }
    }
}
