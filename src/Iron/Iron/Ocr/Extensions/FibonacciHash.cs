/*
 * Hashes a string to a uint: null gives 0, an empty string gives 233.
 */
namespace Iron.Ocr.Extensions
{
    internal sealed class FibonacciHash
    {
        internal static uint HashStringFibonnaci(string s)
        {
            uint hash = 0;
            if (s is not null)
            {
                hash = 233;
                for (int x = 0; x < s.Length; x++)
                {
                    // Example: "A" (65) gives 65 ^ 233 = 168, and 168 * 127 = 21336.
                    hash = (s[x] ^ hash) * 127;
                }
            }

            return hash;
        }
    }
}
