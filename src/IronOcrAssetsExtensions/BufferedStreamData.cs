/*
 * Turns a stream's content into one byte array plus a count of its valid bytes. A MemoryStream's
 * own backing array is reused through GetBuffer when allowed, and copied with ToArray otherwise. A
 * seekable stream is read straight into an array sized from its Length. Any other readable stream
 * is first copied in 8192-byte chunks into a temporary MemoryStream. Sizes are limited to the
 * value from tlqbmv.cxgscu(137).
 */
using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
	internal sealed class BufferedStreamData
	{
		public BufferedStreamData(Stream stream)
		{
			tlqaia.ghalei("", stream);
			tlqaia.ghalei("", stream.Position == 0L, "");
			this.Load(stream);
		}

		private BufferedStreamData()
		{
		}

		public int Length
		{
			get
			{
				return this.length;
			}
			private set
			{
				this.length = value;
			}
		}

		/// <summary>
		/// Never copies: returns null unless the stream is a MemoryStream at position zero whose
		/// backing array can be exposed within the size limit.
		/// </summary>
		public static BufferedStreamData FromMemoryStream(Stream stream)
		{
			MemoryStream memoryStream = stream as MemoryStream;
			if (memoryStream == null)
			{
				return null;
			}
			if (memoryStream.Position != 0L)
			{
				return null;
			}
			BufferedStreamData data = new BufferedStreamData();
			if (data.TryUseBuffer(memoryStream))
			{
				return data;
			}
			return null;
		}

		public byte[] GetBuffer()
		{
			return this.buffer;
		}

		private static void CheckLength(long length)
		{
			tlqaia.ghalei("", BufferedStreamData.IsLengthSupported(length), string.Format("", tlqbmv.cxgscu(137)));
		}

		private static bool IsLengthSupported(long length)
		{
			return length <= tlqbmv.cxgscu(137);
		}

		private void Load(Stream stream)
		{
			if (stream is MemoryStream)
			{
				this.LoadMemoryStream((MemoryStream)stream);
				return;
			}
			tlqaia.ghalei("", stream.CanRead, "");
			if (stream.CanSeek)
			{
				this.LoadSeekable(stream);
				return;
			}
			byte[] chunk = new byte[BufferSize];
			using (MemoryStream copy = new MemoryStream())
			{
				int read;
				while ((read = stream.Read(chunk, 0, BufferSize)) != 0)
				{
					// The limit is checked before each write, so the copy stops growing as soon as
					// the running total would pass it.
					BufferedStreamData.CheckLength(copy.Length + read);
					copy.Write(chunk, 0, read);
				}
				this.LoadMemoryStream(copy);
			}
		}

		private void LoadMemoryStream(MemoryStream stream)
		{
			if (this.TryUseBuffer(stream))
			{
				return;
			}
			this.buffer = stream.ToArray();
			this.Length = this.buffer.Length;
		}

		private bool TryUseBuffer(MemoryStream stream)
		{
			if (!BufferedStreamData.IsLengthSupported(stream.Length))
			{
				return false;
			}
			try
			{
				// The backing array can be longer than the stream (spare capacity), so Length, not
				// buffer.Length, marks the end of the data.
				this.buffer = stream.GetBuffer();
				this.Length = (int)stream.Length;
				return true;
			}
			catch (UnauthorizedAccessException)
			{
			}
			return false;
		}

		private void LoadSeekable(Stream stream)
		{
			BufferedStreamData.CheckLength(stream.Length);
			this.Length = (int)stream.Length;
			int offset = 0;
			int read;
			this.buffer = new byte[this.Length];
			// Read may return fewer bytes than asked, so the loop repeats. Once offset reaches
			// Length the count is zero and Read returns 0, which ends the loop.
			while ((read = stream.Read(this.buffer, offset, this.Length - offset)) != 0)
			{
				offset += read;
			}
		}

		private const int BufferSize = 8192;

		private int length;

		private byte[] buffer;
	}
}
