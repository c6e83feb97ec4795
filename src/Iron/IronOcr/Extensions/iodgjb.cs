/*
 * Wraps another stream so that one byte can be pushed back and read again. ngejtv stores a single
 * masked byte in pushedBack. ReadByte returns that byte before reading from the inner stream,
 * while Read returns it only when count is above the agynah(1) threshold. Writing, seeking,
 * flushing, length and position all pass straight to the inner stream.
 */
using System;
using System.IO;
using Org.BouncyCastle.Utilities;

namespace IronOcr.Extensions
{
    internal sealed class iodgjb
        : Stream
    {
        private readonly Stream inner;

        /// <summary>
        /// -1 means no byte is held; any other value is the masked byte that the next read will
        /// return.
        /// </summary>
        private int pushedBack = -1;

        public iodgjb(Stream stream)
        {
            this.inner = stream;
        }

        public override void Flush()
        {
            this.inner.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // When count is not above the threshold, the pushed byte stays pending and the call
            // reads from the inner stream instead.
            if (this.pushedBack != -1)
            {
                if (count > iodiil.agynah(1))
                {
                    buffer[offset] = (byte)this.pushedBack;
                    this.pushedBack = -1;
                    return iodiil.agynah(0);
                }
            }

            return this.inner.Read(buffer, offset, count);
        }

        /// <summary>
        /// Returns and clears the held byte first, so each pushed byte is read exactly once.
        /// </summary>
        public override int ReadByte()
        {
            if (this.pushedBack != -1)
            {
                int result = this.pushedBack;
                this.pushedBack = -1;
                return result;
            }

            return this.inner.ReadByte();
        }

        /// <summary>
        /// Seeking and setting Position leave any held byte in place, so the next read still
        /// returns it; Length and Position do not count the held byte.
        /// </summary>
        public override long Seek(
            long offset,
            SeekOrigin origin)
        {
            return this.inner.Seek(offset, origin);
        }

        public override void SetLength(
            long value)
        {
            this.inner.SetLength(value);
        }

        /// <summary>
        /// Only one byte can be held, so a second push before that byte is read throws
        /// InvalidOperationException.
        /// </summary>
        public void ngejtv(int value)
        {
            if (this.pushedBack != -1)
            {
                throw new InvalidOperationException(iodiio.agynar("", 63159));
            }

            this.pushedBack = value & iodiil.agynah(53);
        }

        public override void Write(
            byte[] buffer,
            int offset,
            int count)
        {
            inner.Write(buffer, offset, count);
        }

        public override void WriteByte(
            byte value)
        {
            inner.WriteByte(value);
        }

        public override bool CanRead
        {
            get { return this.inner.CanRead; }
        }

        public override bool CanSeek
        {
            get { return this.inner.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return this.inner.CanWrite; }
        }

        public override long Length
        {
            get { return this.inner.Length; }
        }

        public override long Position
        {
            get { return this.inner.Position; }
            set { this.inner.Position = value; }
        }
    }
}
