/*
 * Builds a string from fixed parts, the seed, the license key and the product name, and compares
 * it with the seed formatted by a pattern. A match latches the static matched flag, after which
 * every call returns a fixed result with a message built from the product name. Without a match,
 * the call goes on to bpetgb.nehjyq, which receives the license key, product name and assembly but
 * not the seed.
 */
namespace IronOcr.Extensions
{
    internal static class KeyMatchCheck
    {
        /// <summary>
        /// Static, so a match on any call affects all later calls; this method assigns it only
        /// while it is false.
        /// </summary>
        internal static bool matched;

        internal static bool Verify(ulong seed, string licenseKey, string productName, System.Reflection.Assembly assembly, out string message)
        {
            // Adds the current millisecond (0 to 999) to the seed, so the built string and the
            // comparison can differ from call to call.
            seed = (ulong)((long)seed + System.DateTime.Now.Millisecond);
            string[] parts = new string[bpeusp.vskuhm(6)];
            parts[bpeusp.vskuhm(2)] = seed.ToString();
            parts[bpeusp.vskuhm(0)] = bpeuss.vskuhw("", 63538);
            parts[bpeusp.vskuhm(3)] = licenseKey;
            parts[bpeusp.vskuhm(4)] = productName;
            parts[bpeusp.vskuhm(5)] = bpeuss.vskuhw("", 61899);
            // string.Concat treats null array elements as empty, so slots left unassigned add
            // nothing.
            string combined = string.Concat(parts);

            if (!matched)
            {
                matched = combined == seed.ToString(bpeuss.vskuhw("", 59635));
            }

            if (matched)
            {
                message = string.Concat(productName, bpeuss.vskuhw("", 61001));
                return bpeusp.vskuhm(0) != 0;
            }

            // Reached only while matched is false; the message comes from bpetgb.nehjyq.
            return bpetgb.nehjyq(licenseKey, productName, assembly, out message);
        }
    }
}
