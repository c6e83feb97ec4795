/*
 * Reads a seed from sdruhn.aaxlig(842) and starts the five-step guard chain at GuardStep01,
 * passing the caller's key and kind along unchanged.
 */
namespace Iron.Ocr.Extensions
{
    internal static class GuardChainEntry
    {
        public static void Start(string key, sdrtqp kind)
        {
            var seed = (ulong)sdruhn.aaxlig(842);
            GuardStep01.Run(seed, key, kind);
        }
    }
}
