/*
 * Reads into a buffer region by calling Stream.Read repeatedly until count bytes are in or the
 * stream ends, returning the total read.
 */
namespace IronOcr.Extensions
{
    internal sealed class StreamHelper
    {
        public static int ReadFully(System.IO.Stream stream, byte[] buffer, int offset, int count)
        {
            int total = safrrc.hkaley(2);
            int read = safrrc.hkaley(2);
            while (true)
            {
                if (total == count)
                {
                    break;
                }

                // Each call resumes at offset plus total and asks only for what remains.
                read = stream.Read(buffer, offset + total, count - total);
                // Zero means end of stream, so the result can be less than count.
                if (read == 0)
                {
                    break;
                }

                total += read;
            }

            return total;
        }
    }
}
