/*
 * Computes a 32-bit string hash by XOR-ing each character into a running value and multiplying by
 * a fixed constant.
 */
namespace IronOcr.Extensions
{
    internal sealed class StringHash
    {
        internal static uint Compute(string text)
        {
            // Null yields 0, an empty string yields the starting constant, and the uint multiply
            // wraps on overflow.
            uint num = 0;
            if (text != null)
            {
                num = (uint) iodiil.agynah(2713);
                for (int index = 0; index < text.Length; index++)
                {
                    num = (text[index] ^ num) * ((uint)iodiil.agynah(2714));
                }
            }
            return num;
        }
    }
}
