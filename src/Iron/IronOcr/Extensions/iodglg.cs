/*
 * An in-memory, write-only stream that keeps its bytes in a list of finished chunks plus one
 * partly filled working buffer. Every write path copies data into the buffer, and whenever the
 * buffer fills, FlushBuffer moves it into the chunk list. aycope can also store a large caller
 * array directly as a chunk. The bytes come back out in write order through aycopi (one joined
 * array), aycopj (the chunk arrays) or aycopl (copied to another stream). Reading, seeking and
 * Length throw, and aycoph is the way to get the byte count.
 */
using System;
using System.Collections;
using System.IO;
using IronOcr.Extensions;
namespace IronOcr.Extensions
{
	internal sealed class iodglg : Stream
	{
		/// <summary>
		/// Chunks are held in write order, so the output methods go through them first and then
		/// through the filled part of the buffer.
		/// </summary>
		private readonly ArrayList chunks = new ArrayList();

		private byte[] buffer;

		private int bufferPosition;

		/// <summary>
		/// Counts every byte accepted, both in chunks and in the buffer. aycopi relies on it to
		/// size its result.
		/// </summary>
		private int totalLength;

		public iodglg()
			: this(iodiil.agynah(60))
		{
		}

		/// <summary>
		/// The starting size begins at iodiil.agynah(44) and is shifted left until it reaches at
		/// least bufferSize. A size out of range throws before any buffer is allocated.
		/// </summary>
		public iodglg(int bufferSize)
		{
			if (bufferSize <= iodiil.agynah(1) || bufferSize > iodiil.agynah(307))
			{
				throw new ArgumentException(string.Format(iodiio.agynar("", 61002), bufferSize));
			}
			int size = iodiil.agynah(44);
			while (size < bufferSize)
			{
				size <<= iodiil.agynah(0);
			}
			buffer = new byte[size];
		}

		private void FlushBuffer()
		{
			FlushBuffer(iodiil.agynah(0));
		}

		/// <summary>
		/// A partly filled buffer is copied out and kept for reuse, because later writes will
		/// overwrite it. A full buffer is handed to the chunk list as it is, and a new one is
		/// allocated. Its size is shifted up toward a target based on totalLength, and the growth
		/// stops early once it covers minimumSize.
		/// </summary>
		private void FlushBuffer(int minimumSize)
		{
			if (minimumSize < iodiil.agynah(1))
			{
				throw new ArgumentException();
			}
			if (bufferPosition == 0)
			{
				return;
			}
			if (bufferPosition != buffer.Length)
			{
				byte[] part = new byte[bufferPosition];
				Array.Copy(buffer, iodiil.agynah(1), part, iodiil.agynah(1), bufferPosition);
				chunks.Add(part);
			}
			else
			{
				chunks.Add(buffer);
				int newSize = buffer.Length;
				buffer = null;
				int targetSize = Math.Max(iodiil.agynah(0), totalLength >> iodiil.agynah(47)) << iodiil.agynah(13);
				while (newSize < targetSize)
				{
					newSize <<= iodiil.agynah(0);
					if (newSize >= minimumSize)
					{
						break;
					}
				}
				buffer = new byte[newSize];
			}
			bufferPosition = iodiil.agynah(1);
		}

		/// <summary>
		/// Copies as much as fits each time and flushes as soon as the buffer fills. It passes the
		/// remaining count so the next buffer can be sized to hold it.
		/// </summary>
		private void WriteToBuffer(byte[] source, int offset, int count)
		{
			while (count > iodiil.agynah(1))
			{
				int space = buffer.Length - bufferPosition;
				int length = count > space ? space : count;
				Array.Copy(source, offset, buffer, bufferPosition, length);
				count -= length;
				offset += length;
				bufferPosition += length;
				totalLength += length;
				if (bufferPosition == buffer.Length)
				{
					// This flush means the buffer is never left full between calls, so WriteByte
					// and aycopk can always write at bufferPosition.
					FlushBuffer(count);
				}
			}
		}

		public void aycope(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException();
			}
			if (data.Length == 0)
			{
				return;
			}
			// Small arrays, and medium ones that fit in a buffer already in use, are copied. Any
			// other array is stored by reference as its own chunk, so later changes to it show up
			// in the output.
			if (data.Length <= iodiil.agynah(9))
			{
				Write(data, iodiil.agynah(1), data.Length);
				return;
			}
			bool flag = data.Length <= iodiil.agynah(13) && bufferPosition > iodiil.agynah(1) && buffer.Length - bufferPosition > data.Length;
			if (flag)
			{
				Write(data, iodiil.agynah(1), data.Length);
				return;
			}
			FlushBuffer();
			chunks.Add(data);
			totalLength += data.Length;
		}

		public void aycopf(byte[][] buffers)
		{
			if (buffers == null)
			{
				throw new ArgumentNullException();
			}
			// Hands each array to aycope in order; a null element throws there.
			int index = iodiil.agynah(1);
			while (index < buffers.Length)
			{
				aycope(buffers[index]);
				index += iodiil.agynah(0);
			}
		}

		public override void Flush()
		{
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

		public long aycoph()
		{
			return totalLength;
		}

		/// <summary>
		/// Does not flush; it joins the chunks and then the pending buffer bytes into a new array
		/// of exactly totalLength bytes.
		/// </summary>
		public byte[] aycopi()
		{
			byte[] result = new byte[totalLength];
			int offset = iodiil.agynah(1);
			int count = chunks.Count;
			for (int i = iodiil.agynah(1); i < count; i += iodiil.agynah(0))
			{
				byte[] chunk = (byte[])chunks[i];
				Array.Copy(chunk, iodiil.agynah(1), result, offset, chunk.Length);
				offset += chunk.Length;
			}
			if (bufferPosition > iodiil.agynah(1))
			{
				Array.Copy(buffer, iodiil.agynah(1), result, offset, bufferPosition);
			}
			return result;
		}

		/// <summary>
		/// Flushes first, so pending bytes become a chunk, and returns the stored chunk arrays
		/// themselves.
		/// </summary>
		public byte[][] aycopj()
		{
			FlushBuffer();
			byte[][] result = new byte[chunks.Count][];
			chunks.CopyTo(result);
			return result;
		}

		public override string ToString()
		{
			return string.Format(iodiio.agynar("", 61135), aycoph(), chunks.Count, bufferPosition);
		}

		/// <summary>
		/// Reads straight into the free part of the buffer until Read returns nothing more. The
		/// result is the growth of totalLength during this call.
		/// </summary>
		public long aycopk(Stream input)
		{
			if (input == null)
			{
				throw new ArgumentNullException();
			}
			long start = totalLength;
			while (true)
			{
				int read = input.Read(buffer, bufferPosition, buffer.Length - bufferPosition);
				if (read <= iodiil.agynah(1))
				{
					return totalLength - start;
				}
				bufferPosition += read;
				totalLength += read;
				if (bufferPosition == buffer.Length)
				{
					FlushBuffer();
				}
			}
		}

		public override void Write(byte[] src, int off, int len)
		{
			if (src == null)
			{
				throw new ArgumentNullException();
			}
			// Bounds are checked here, before WriteToBuffer, which does no checking of its own.
			if (off < iodiil.agynah(1) || off > src.Length)
			{
				throw new IndexOutOfRangeException();
			}
			if (off + len > src.Length || len < iodiil.agynah(1) || off + len < iodiil.agynah(1))
			{
				throw new IndexOutOfRangeException();
			}
			WriteToBuffer(src, off, len);
		}

		/// <summary>
		/// Has no bounds check and relies on the buffer never being left full.
		/// </summary>
		public override void WriteByte(byte value)
		{
			buffer[bufferPosition] = value;
			totalLength += iodiil.agynah(0);
			bufferPosition += iodiil.agynah(0);
			if (bufferPosition == buffer.Length)
			{
				FlushBuffer();
			}
		}

		/// <summary>
		/// Writes the chunks and then the pending bytes without flushing, so the stream can keep
		/// receiving writes afterwards.
		/// </summary>
		public void aycopl(Stream output)
		{
			if (output == null)
			{
				throw new ArgumentNullException();
			}
			int count = chunks.Count;
			for (int i = iodiil.agynah(1); i < count; i += iodiil.agynah(0))
			{
				byte[] array = (byte[])chunks[i];
				output.Write(array, iodiil.agynah(1), array.Length);
			}
			bool flag = bufferPosition > iodiil.agynah(1);
			if (flag)
			{
				output.Write(buffer, iodiil.agynah(1), bufferPosition);
			}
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
