/*
 * Caches a lazily built result and fits a number's bytes to a fixed length. Subclasses supply
 * CreateResult, which runs on the first read of Result.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal abstract class LazyResult
    {
        tlpzhm cachedResult;

        protected abstract tlpzhm CreateResult();

        public tlpzhm Result
        {
            get
            {
                // A null from CreateResult is not cached, so the next read calls it again.
                if (cachedResult == null)
                    cachedResult = CreateResult();

                return cachedResult;
            }
        }

    }

    internal sealed class ByteLengthHelper
    {
        private ByteLengthHelper()
        {
        }

        public static int GetByteCount(tlpzah number)
            => (number.ykutys + tlqbmv.cxgscu(31)) / tlqbmv.cxgscu(77);

        public static byte[] ToFixedLength(tlpzab number, int length)
        {
            byte[] bytes = number.pojhqi();

            // Keeps the trailing bytes: 5 bytes cut to length 3 keeps indices 2 to 4.
            if (length < bytes.Length)
            {
                byte[] truncated = new byte[length];
                Array.Copy(bytes, bytes.Length - truncated.Length, truncated, 0, truncated.Length);
                return truncated;
            }

            // Zero bytes are added at the front: 2 bytes padded to length 4 land at indices 2 and
            // 3.
            if (length > bytes.Length)
            {
                byte[] padded = new byte[length];
                Array.Copy(bytes, 0, padded, padded.Length - bytes.Length, bytes.Length);
                return padded;
            }

            return bytes;
        }

    }
}
