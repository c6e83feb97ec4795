/*
 * A stream that counts the bytes written to it instead of storing them, and exposes the total
 * through rkfhte. Reading, seeking, Length, Position and SetLength all throw
 * NotSupportedException.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodglk  : Stream

	{
		/// <summary>
		/// Running total of the bytes accepted so far; it is a long so that large totals do not
		/// overflow.
		/// </summary>
		private long byteCount;

		/// <summary>
		/// Nothing is buffered, so there is nothing to flush.
		/// </summary>
		public override void Flush()
		{
		}

		public long rkfhte()
		{
			return byteCount;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		public override void Write(byte[] src, int off, int len)
		{
			if (src == null)
			{
				throw new ArgumentNullException();
			}
			// Bad bounds raise IndexOutOfRangeException rather than an ArgumentException.
			if (off < iodiil.agynah(1) || off > src.Length || len < iodiil.agynah(1) || off + len > src.Length || off + len < iodiil.agynah(1))
			{
				throw new IndexOutOfRangeException();
			}
			// Only the length is recorded; the contents of src are never read.
			byteCount += len;
		}

		public override void WriteByte(byte value)
		{
			byteCount += iodiil.agynah(0);
		}

		public override bool CanRead
		{
			get
			{
				return iodiil.agynah(1) != 0;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return iodiil.agynah(1) != 0;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return iodiil.agynah(0) != 0;
			}
		}

		public override long Length
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}
	}
}
