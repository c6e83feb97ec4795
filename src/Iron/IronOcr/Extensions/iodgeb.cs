/*
 * Validates the arguments of a stream-to-stream transfer and throws on the first problem; when
 * every check passes it returns without touching either stream.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    internal static class iodgeb
    {
        public static void qplvlz(Stream source, Stream destination, int bufferSize)
        {
            if (destination == null)
            {
                throw new ArgumentNullException("destination");
            }
            if (bufferSize <= 0)
            {
                throw new ArgumentOutOfRangeException("bufferSize");
            }
            // A stream that can neither read nor write is reported as disposed, before the more
            // specific capability checks below.
            if (!source.CanRead && !source.CanWrite)
            {
                throw new ObjectDisposedException(null);
            }
            if (!destination.CanWrite && !destination.CanRead)
            {
                throw new ObjectDisposedException("destination");
            }
            if (!source.CanRead)
            {
                throw new NotSupportedException();
            }
            if (!destination.CanWrite)
            {
                throw new NotSupportedException();
            }
        }
    }
}
