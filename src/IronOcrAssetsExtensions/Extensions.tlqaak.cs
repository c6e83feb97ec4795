/*
 * Defines the exception for the assets layer, whose StackTrace and TargetSite report the message
 * text. Also defines a string hash that folds characters into a 32-bit value.
 */
namespace IronOcr.Assets.Extensions
{
    using System;

    internal sealed class AssetsException : Exception
    {
        public static void Throw(string message)
        {
            throw new AssetsException(message);
        }

        public AssetsException()
        {
        }

        public AssetsException(string message) : base(message)
        {
        }

        public byte[] _stackTrace => null;
        public override string StackTrace => Message;
        public string TargetSite => Message;
    }

    internal sealed class StringHash
    {
        /// <returns>Hash of the string, or 0 for null</returns>
        internal static uint Compute(string data)
        {
            // Null maps to 0, so null cannot be told apart from a string that happens to hash to
            // 0.
            if (data == null)
            {
                return 0;
            }

            uint hash = (uint)tlqbmv.cxgscu(2208);
            for (int i = tlqbmv.cxgscu(1); i < data.Length; i += tlqbmv.cxgscu(0))
            {
                // Each visited character is XORed into the hash and the result is multiplied.
                // Because the arithmetic is on uint, overflow wraps and the value stays within 32
                // bits.
                hash = (data[i] ^ hash) * (uint)tlqbmv.cxgscu(2289);
            }

            return hash;
        }
    }
}
