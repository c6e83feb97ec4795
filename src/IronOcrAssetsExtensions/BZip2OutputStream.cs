/*
 * Compresses the bytes written to it and sends them to a wrapped writable stream, which Close
 * closes unless leaveOpen was set. The constructor checks the block size (1 to 9) and the stream,
 * then builds one tlpzlr over the output and a tlpzls over that writer, so compressed data and
 * trailer bytes share one writer. Write hands bytes to the compressor, and each time the
 * compressor takes fewer than offered, ttyuxr runs and the compressor's odromj value is folded
 * into combinedCrc. Reading, seeking and length are not supported.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace IronOcr.Assets.Extensions
{
    sealed partial class BZip2OutputStream : Stream
    {
        #region Private Members
        [Flags]
        private enum TraceBits : uint
        {
            None = 0U,
            Crc = 1U,
            Write = 2U,
            All = 0xFFFFFFFFU,
        }

        private Int32 totalBytesWritten;
        private Boolean leaveOpen;
        private tlpzls compressor;
        /// <summary>
        /// Starts at 0, is folded once for each finished block in Write, and is written after the
        /// six trailer bytes in EmitTrailer.
        /// </summary>
        private UInt32 combinedCrc;
        private Stream output;
        private tlpzlr bitWriter;
        private Int32 blockSize100k;
        /// <summary>
        /// TraceOutput tests this mask, and a category prints only when its bit is set here.
        /// </summary>
        private TraceBits traceFlags = (TraceBits)(uint)tlqbmv.cxgscu(5);
        #endregion Private Members

        #region Public Constructors
        public BZip2OutputStream(Stream output)
            : this(output, BZip2Constants.MaxBlockSize, false)
        {
        }
        
        public BZip2OutputStream(Stream output, int blockSize)
            : this(output, blockSize, false)
        {
        }
        
        public BZip2OutputStream(Stream output, bool leaveOpen)
            : this(output, BZip2Constants.MaxBlockSize, leaveOpen)
        {
        }

        /// <summary>
        /// The compressor takes bitWriter, so bitWriter is built first, and jsaijp runs only after
        /// every field is assigned.
        /// </summary>
        public BZip2OutputStream(Stream output, Int32 blockSize, Boolean leaveOpen)
        {
            // For example, 0 or 10 throws ArgumentException, while 1 and 9 pass.
            if (blockSize < BZip2Constants.MinBlockSize || blockSize > BZip2Constants.MaxBlockSize)
            {
                throw new ArgumentException(String.Format(tlqbmy.cxgscu("\u0006\n\u001b\n\u001e\u0007\u000b \u00027\f\u001d\u0001\u001b\u0001\u001c\u001f\u007f!\f\u001d\u0001\u001b\u0001\u001c\u001f(\u0019\u001e\u001e\u001f\u0001\u001b,=x", 63548), blockSize, BZip2Constants.MinBlockSize, BZip2Constants.MaxBlockSize), tlqbmy.cxgscu("\u0011\u0019\n\f\u0001__\u0001 \u001b \u001a[%\u001c\u0017\u001f\u001c", 62014));
            }

            this.output = output;

            // A stream that cannot be written is rejected before any writer is built over it.
            if (!this.output.CanWrite)
            {
                throw new ArgumentException(tlqbmy.cxgscu("\t\u001c\u001b\u001c\u001f\b(\u0019\u001b\u0019\u001d'2\u001f ,'(12", 57709), tlqbmy.cxgscu("\u0003\u001c\"\u001f\u0002\u001d\u0010\u001e\u001a\u001f\u001d\t$,\u001a.\u001d=i", 61530));
            }

            bitWriter = new tlpzlr(this.output);
            blockSize100k = blockSize;
            compressor = new tlpzls(bitWriter, blockSize);
            this.leaveOpen = leaveOpen;
            combinedCrc = 0;
            jsaijp();
        }
        #endregion Public Constructors

        #region Public Methods
        public override void Close()
        {
            // Does nothing when output is null. The local copy taken before jsaijr is the
            // reference that gets closed.
            if (output != null)
            {
                Stream stream = output;
                jsaijr();

                if (!leaveOpen)
                {
                    stream.Close();
                }
            }
        }

        public override void Flush()
        {
            if (output != null)
            {
                // The bit writer's pgssxi runs before the underlying Flush, so whatever it passes
                // to output is included.
                bitWriter.pgssxi();
                output.Flush();
            }
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Writes six byte values, then combinedCrc, then calls pgssxj, so combinedCrc must already
        /// hold the fold of every finished block.
        /// </summary>
        private void EmitTrailer()
        {
            bitWriter.pgssxh((byte)tlqbmv.cxgscu(29));
            bitWriter.pgssxh((byte)tlqbmv.cxgscu(112));
            bitWriter.pgssxh((byte)tlqbmv.cxgscu(102));
            bitWriter.pgssxh((byte)tlqbmv.cxgscu(7));
            bitWriter.pgssxh((byte)tlqbmv.cxgscu(173));
            bitWriter.pgssxh((byte)tlqbmv.cxgscu(2286));
            bitWriter.pgssxh(combinedCrc);
            bitWriter.pgssxj();
        }
        #endregion Private Methods

        public int BlockSize
        {
            get
            {
                return blockSize100k;
            }
        }

        #region Stream Methods
        /// <summary>
        /// Ranges are checked before the null-output test, so bad arguments throw
        /// IndexOutOfRangeException first. A count of 0 returns without touching the compressor.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (offset < 0)
            {
                throw new IndexOutOfRangeException(String.Format(tlqbmy.cxgscu("", 59155), offset));
            }
            if (count < 0)
            {
                throw new IndexOutOfRangeException(String.Format(tlqbmy.cxgscu("", 59683), count));
            }
            if (offset + count > buffer.Length)
            {
                throw new IndexOutOfRangeException(String.Format(tlqbmy.cxgscu("", 57556), offset, count, buffer.Length));
            }
			if (output == null) { throw new IOException(tlqbmy.cxgscu("\u0017.\u001f5XV\u007f7\u00037 =6\u001c;#AZTY3\u001284+\u0006", 62027)); }
			if (count == 0) { return; }

            int bytesWritten = 0;
            int bytesRemaining = count;

            do
            {
                // Returns how many of the bytesRemaining bytes starting at offset the compressor
                // took.
                int n = compressor.ttyuxq(buffer, offset, bytesRemaining);

                // Taking fewer than offered ends the current block: ttyuxr finishes it, and offset
                // moves past the taken bytes so the next pass feeds the rest. When all bytes are
                // taken, bytesRemaining reaches 0 and the loop ends.
                if (n != bytesRemaining)
                {
                    compressor.ttyuxr();
                    // This rotates left by one bit, so for example 0x80000001 becomes 0x00000003
                    // before the block value is XORed in.
                    combinedCrc = (combinedCrc << 1) | (combinedCrc >> 31);
                    combinedCrc ^= compressor.odromj;
                    offset += n;
                }

                bytesRemaining -= n;
                bytesWritten += n;
            }
            while (bytesRemaining > 0);

            // Position therefore counts uncompressed input bytes, not compressed output.
            totalBytesWritten += bytesWritten;
        }
        #endregion Stream Methods

        #region Stream Properties
        public override Boolean CanRead
        {
            get { return false; }
        }

        public override Boolean CanSeek
        {
            get { return false; }
        }
                
        public override Boolean CanWrite
        {
            get
            {
                // Once output is null, this throws ObjectDisposedException instead of returning
                // false.
                if (output == null)
                {
                    throw new ObjectDisposedException(tlqbmy.cxgscu("%\u001b&\u0004;;8\u001f8+%4\r +?4<\u001c=/\n", 58858));
                }
                
                return output.CanWrite;
            }
        }

        public override Int64 Length
        {
            get { throw new NotSupportedException(); }
        }

        public override Int64 Position
        {
            get { return totalBytesWritten; }
            set { throw new NotSupportedException(); }
        }
        #endregion Stream Properties

        #region Stream NIS
        public override Int64 Seek(Int64 offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }
        
        public override void SetLength(Int64 value)
        {
            throw new NotSupportedException();
        }
        
        public override Int32 Read(Byte[] buffer, Int32 offset, Int32 count)
        {
            throw new NotSupportedException();
        }
        #endregion Stream NIS

        /// <summary>
        /// Calls are dropped at compile time unless the Trace symbol is defined. The console colour
        /// is derived from the current thread's hash code, so lines can be told apart by thread.
        /// </summary>
        [Conditional("Trace")]
        private void TraceOutput(TraceBits bits, string format, params Object[] varParams)
        {
            if ((bits & traceFlags) == 0)
            {
                return;
            }

            Int32 threadHash = Thread.CurrentThread.GetHashCode();

            Console.ForegroundColor = (ConsoleColor)(threadHash % tlqbmv.cxgscu(77) + tlqbmv.cxgscu(85));
            Console.Write(tlqbmy.cxgscu("", 57388), threadHash);
            Console.WriteLine(format, varParams);
            Console.ResetColor();
        }
    }
}
