/*
 * Starts the B chain at CheckChainB1.Advance with seed vjruap.xybvfi(892), text and target.
 */
namespace Iron.Ocr.Extensions
{
    static class CheckChainEntry
    {
        public static void Start(string text, vjrthw target)
        {
            ulong seed = (ulong)(vjruap.xybvfi(892));
            CheckChainB1.Advance(seed, text, target);
        }
    }
}
