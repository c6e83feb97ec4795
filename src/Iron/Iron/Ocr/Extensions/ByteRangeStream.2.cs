/*
 * Presents selected windows of a byte array as a forward-only readable stream. The constructor
 * keeps the array and a flat list of start and length entries. Read walks those ranges from the
 * current position and skips the bytes between them, and ReadByte reuses Read through a small
 * shared buffer. The seeking, writing, length and position members do nothing or return fixed
 * values.
 */
using System;
using System.IO;

namespace Iron.Ocr.Extensions
{
    internal class ByteRangeStream : Stream
    {
        private readonly byte[] singleByte = new byte[rdlfrk.ifhtmb(0)];

        private readonly byte[] source;

        /// <summary>
        /// Read takes each start at one index and its length at the following entry, so the array
        /// is expected to hold whole start/length pairs.
        /// </summary>
        private readonly int[] ranges;

        /// <summary>
        /// This is the only read cursor, and it indexes straight into source rather than into the
        /// joined range data.
        /// </summary>
        private int position;

        internal ByteRangeStream(byte[] source, int[] ranges)
        {
            this.source = source;
            this.ranges = ranges;
        }

        public override void Flush()
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException(rdlfrj.ifhtly(10792), rdlfrj.ifhtly(10778));
            }

            if (offset < rdlfrk.ifhtmb(1) || offset > buffer.Length || count < rdlfrk.ifhtmb(1) ||
                offset + count > buffer.Length || offset + count < rdlfrk.ifhtmb(1))
            {
                throw new ArgumentOutOfRangeException(rdlfrj.ifhtly(11001), rdlfrj.ifhtly(10971));
            }

            if (count == 0)
            {
                return rdlfrk.ifhtmb(1);
            }

            // Position is compared with an end computed from entries at the tail of ranges, and
            // once it is reached Read returns 0, the normal end-of-stream result, without entering
            // the loop.
            if (position >= ranges[ranges.Length - rdlfrk.ifhtmb(7)] +
                ranges[ranges.Length - rdlfrk.ifhtmb(0)])
            {
                return 0;
            }

            for (int index = rdlfrk.ifhtmb(1); index < ranges.Length; index = index + rdlfrk.ifhtmb(7))
            {
                int start = ranges[index];
                int end = start + ranges[index + rdlfrk.ifhtmb(0)];

                // A position before this range start jumps forward to it, which is how bytes lying
                // between ranges are never returned.
                if (position < start)
                {
                    position = start;
                }

                if (position >= start && position < end)
                {
                    // One call copies from a single range only, capped both by count and by the
                    // range end, so callers must keep calling Read until it signals the end.
                    int length = Math.Min(count, end - position);
                    Array.Copy(source, position, buffer, offset, length);
                    position = position + length;
                    return length;
                }
            }

            return -1;
        }

        public override int ReadByte()
        {
            // singleByte is shared by every ReadByte call, so one instance is not meant to be read
            // from several threads at once.
            int read = Read(singleByte, rdlfrk.ifhtmb(1), rdlfrk.ifhtmb(0));

            if (read != rdlfrk.ifhtmb(0))
            {
                return -1;
            }

            return singleByte[rdlfrk.ifhtmb(1)] & rdlfrk.ifhtmb(21);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return rdlfrk.ifhtmb(1);
        }

        public override void SetLength(long value)
        {
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
        }

        public override void WriteByte(byte value)
        {
        }

        public override bool CanRead => rdlfrk.ifhtmb(0) != 0;

        public override bool CanSeek => rdlfrk.ifhtmb(1) != 0;

        public override bool CanWrite => rdlfrk.ifhtmb(1) != 0;

        public override long Length => rdlfrk.ifhtmb(1);

        public override long Position
        {
            get => rdlfrk.ifhtmb(1);
            set { }
        }
    }
}
