/*
 * Resolves a value for a key by calling qjd on a new tlpyxf. If the type lookup returns a tlpywa,
 * the call goes through it: a cache key is derived, joined with pilawo into adpclg, a non-null
 * result is stored under that key, and any exception is recorded under it before being rethrown.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyto : tlpyyt
    {
        public override tlpyzc yuqeeb(string key, tlpyub expiry, Type type, object state)
        {
            tlpyxf token = new tlpyxf();
            tlpywa cache = (tlpywa)tlpyus.rgywif.vgnsyo(typeof(tlpywa));
            if (cache != null)
            {
                token.adpclg = expiry;
                return ResolveThroughCache(token, cache, key, type, state);
            }

            token.adpclg = pilawo;
            return token.qjd(key, type, state);
        }

        private tlpyzc ResolveThroughCache(tlpyxf token, tlpywa cache, string key, Type type, object state)
        {
            string cacheKey = cache.ubxwys(key);
            token.adpclg = new tlpywp(pilawo, cacheKey);
            try
            {
                var result = token.qjd(key, type, state);
                // Null results are not stored, so a later request for the same key resolves again.
                if (result != null)
                    cache.ubxwyt(cacheKey, result);
                return result;
            }
            catch (Exception ex)
            {
                cache.ubxwyu(cacheKey, ex);
                throw;
            }
        }
    }
}
