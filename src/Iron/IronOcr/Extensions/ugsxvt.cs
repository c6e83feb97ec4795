/*
 * Loads a stream's bytes into one array plus a count of valid bytes. A MemoryStream's own buffer
 * is reused when it can be exposed and its length passes the size check; otherwise its contents
 * are copied. Other seekable streams are read straight into an array sized to their length.
 * Non-seekable streams are copied chunk by chunk into a temporary MemoryStream, which then takes
 * the MemoryStream path. The static factory accepts only a MemoryStream at position zero and
 * returns null when that stream's buffer can't be reused.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class ugsxvt
	{
		private const int DefaultBufferSize = 8192;

		/// <summary>
		/// This may be a MemoryStream's internal array, which can be longer than the data, so
		/// readers must rely on the length field and not on the array's Length.
		/// </summary>
		private byte[] buffer;

		private int length;

		public ugsxvt(Stream stream)
		{
			ugsxvv.yyfspf(ugszat.ydkbow("", 58163), stream);
			ugsxvv.yyfspe(ugszat.ydkbow("", 58163), stream.Position == ugszaq.ydkbom(2), ugszat.ydkbow("", 60266));
			this.LoadFrom(stream);
		}

		private ugsxvt()
		{
		}

		public int mpattp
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

		public static ugsxvt hjatou(Stream stream)
		{
			MemoryStream memoryStream = stream as MemoryStream;
			if (memoryStream == null || memoryStream.Position != 0L)
			{
				return null;
			}
			ugsxvt result = new ugsxvt();
			if (!result.TryUseBuffer(memoryStream))
			{
				return null;
			}
			return result;
		}

		/// <summary>
		/// Returns the field itself, not a copy, and only the first mpattp bytes are data.
		/// </summary>
		public byte[] hjatov()
		{
			return this.buffer;
		}

		private static void EnsureWithinLimit(long size)
		{
			ugsxvv.yyfspe(ugszat.ydkbow("", 60790), ugsxvt.IsWithinLimit(size), string.Format(ugszat.ydkbow("", 61958), ugszaq.ydkbom(180)));
		}

		private static bool IsWithinLimit(long size)
		{
			return (size > ugszaq.ydkbom(180) ? 1 : 0) == ugszaq.ydkbom(2);
		}

		private void LoadFrom(Stream stream)
		{
			MemoryStream memoryStream = stream as MemoryStream;
			if (memoryStream != null)
			{
				this.LoadFromMemoryStream(memoryStream);
				return;
			}
			ugsxvv.yyfspe(ugszat.ydkbow("", 60454), stream.CanRead, ugszat.ydkbow("", 60577));
			if (stream.CanSeek)
			{
				this.ReadSeekable(stream);
				return;
			}
			byte[] chunk = new byte[ugszaq.ydkbom(62)];
			using (MemoryStream copy = new MemoryStream())
			{
				int read;
				while ((read = stream.Read(chunk, ugszaq.ydkbom(2), ugszaq.ydkbom(62))) != 0)
				{
					long newLength = copy.Length + read;
					// The running total is checked before each chunk is written, not only once the
					// copy is complete.
					ugsxvt.EnsureWithinLimit(newLength);
					copy.Write(chunk, ugszaq.ydkbom(2), read);
				}
				this.LoadFromMemoryStream(copy);
			}
		}

		private void LoadFromMemoryStream(MemoryStream stream)
		{
			bool usedBuffer = this.TryUseBuffer(stream);
			if (!usedBuffer)
			{
				// ToArray copies exactly Length bytes, so in this case the array length and the
				// stored count agree.
				this.buffer = stream.ToArray();
				this.mpattp = this.buffer.Length;
			}
		}

		private bool TryUseBuffer(MemoryStream stream)
		{
			bool result = false;
			if (!ugsxvt.IsWithinLimit(stream.Length))
			{
				return ugszaq.ydkbom(2) != 0;
			}
			try
			{
				// GetBuffer throws UnauthorizedAccessException for a MemoryStream whose buffer
				// isn't exposable; that exception is caught so the caller can fall back.
				this.buffer = stream.GetBuffer();
				result = ugszaq.ydkbom(0) != 0;
				this.mpattp = (int)stream.Length;
				return result;
			}
			catch (UnauthorizedAccessException)
			{
			}
			return ugszaq.ydkbom(2) != 0;
		}

		private void ReadSeekable(Stream stream)
		{
			int offset = 0;
			ugsxvt.EnsureWithinLimit(stream.Length);
			this.mpattp = (int)stream.Length;
			this.buffer = new byte[this.mpattp];
			offset = ugszaq.ydkbom(2);
			int read;
			// Read returns 0 once the requested count reaches 0, so the loop ends when the array
			// is full or the stream ends.
			while ((read = stream.Read(this.buffer, offset, this.mpattp - offset)) != 0)
			{
				offset += read;
			}
		}
	}
}
