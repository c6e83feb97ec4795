/*
 * Holds a stream's contents as a byte array plus a count of valid bytes. For a MemoryStream it
 * first tries to reuse the stream's own buffer through GetBuffer and falls back to ToArray. A
 * seekable stream is read into an array sized from its Length, and any other readable stream is
 * copied in chunks into a temporary MemoryStream. Sizes are checked through IsSizeAllowed before
 * or while loading.
 */
namespace IronOcr.Extensions {
	internal sealed class StreamBuffer {
		private const int DefaultBufferSize = 8192;
		private byte[] bytes;
		private int length;

		public StreamBuffer(System.IO.Stream stream) {
			safqwk.yhdoij(safrrf.hkaley("鞳臵虳覻讇", 62266), stream);
			safqwk.yhdoij(safrrf.hkaley("慾荴葽", 62266), stream.Position == safrrc.hkaley(2), safrrf.hkaley("籩泂阨穔膘罅偂", 60856));
			this.Load(stream);
		}

		private StreamBuffer() {
		}

		public int Length {
			get {
				return this.length;
			}
			private set {
				this.length = value;
			}
		}

		/// <summary>
		/// Returns null instead of copying when the stream is not a MemoryStream, is not at
		/// position 0, or its buffer cannot be reused.
		/// </summary>
		public static StreamBuffer FromMemoryStream(System.IO.Stream stream) {
			System.IO.MemoryStream memoryStream = stream as System.IO.MemoryStream;
			if (memoryStream == null) {
				return null;
			}
			if (memoryStream.Position != 0L) {
				return null;
			}
			StreamBuffer result = new StreamBuffer();
			if (result.TryUseBuffer(memoryStream)) {
				return result;
			}
			return null;
		}

		/// <summary>
		/// The array is not copied, and when it is a MemoryStream's internal buffer it can be
		/// longer than Length, so only the first Length bytes are data.
		/// </summary>
		public byte[] GetBytes() {
			return this.bytes;
		}

		private static void CheckSize(long size) {
			safqwk.yhdoij(safrrf.hkaley("籩泂阨穔膘", 58329), StreamBuffer.IsSizeAllowed(size), string.Format(safrrf.hkaley("籩泂阨穔膘崻偉吱菒偏偉璕斸偫偝苰縕陡偉聦徶偽葅偿罅繓粽悬偨似罸老悱内偏璆猸偽葅偿по尨悭яН胅才陡俚яНR", 57544), safrrc.hkaley(180)));
		}

		private static bool IsSizeAllowed(long size) {
			// Compares the size against the same safrrc.hkaley(180) value that CheckSize puts into
			// its message.
			return (size > safrrc.hkaley(180) ? 1 : 0) == safrrc.hkaley(2);
		}

		private void Load(System.IO.Stream stream) {
			System.IO.MemoryStream memoryStream = stream as System.IO.MemoryStream;
			if (memoryStream != null) {
				this.LoadMemoryStream(memoryStream);
				return;
			}
			safqwk.yhdoij(safrrf.hkaley("籩泂阨穔膘罅", 60698), stream.CanRead, safrrf.hkaley("籩泂阨穔膘米泂阨где盯泚璲眾聯偑勉螐聰徹旂盯泚璲眾聯偑勉螐罄泲陾几偹偒罅徠聧徺穕璲眾聯偑勉螐聰徹似罸老荡璲眾聯偑勉螐", 57502));
			if (stream.CanSeek) {
				this.ReadSeekable(stream);
				return;
			}
			byte[] buffer = new byte[safrrc.hkaley(62)];
			using (System.IO.MemoryStream copy = new System.IO.MemoryStream()) {
				int read;
				while ((read = stream.Read(buffer, safrrc.hkaley(2), safrrc.hkaley(62))) != 0) {
					// The running total is checked before each chunk is written, not only once the
					// stream ends.
					long total = copy.Length + read;
					StreamBuffer.CheckSize(total);
					copy.Write(buffer, safrrc.hkaley(2), read);
				}
				this.LoadMemoryStream(copy);
			}
		}

		private void LoadMemoryStream(System.IO.MemoryStream stream) {
			if (!this.TryUseBuffer(stream)) {
				// This path makes a copy, used when the size check fails or GetBuffer is refused.
				this.bytes = stream.ToArray();
				this.Length = this.bytes.Length;
			}
		}

		private bool TryUseBuffer(System.IO.MemoryStream stream) {
			if (!StreamBuffer.IsSizeAllowed(stream.Length)) {
				return safrrc.hkaley(2) != 0;
			}
			try {
				// GetBuffer throws UnauthorizedAccessException for a MemoryStream whose buffer was
				// not made publicly visible, which sends the caller to the copying path.
				this.bytes = stream.GetBuffer();
				this.Length = (int)stream.Length;
				return safrrc.hkaley(0) != 0;
			}
			catch (System.UnauthorizedAccessException) {
			}
			return safrrc.hkaley(2) != 0;
		}

		private void ReadSeekable(System.IO.Stream stream) {
			int offset = safrrc.hkaley(2);
			StreamBuffer.CheckSize(stream.Length);
			this.Length = (int)stream.Length;
			this.bytes = new byte[this.Length];
			int read;
			// The loop ends when Read returns 0, which also happens once offset reaches Length and
			// the requested count becomes 0.
			while ((read = stream.Read(this.bytes, offset, this.Length - offset)) != 0) {
				offset += read;
			}
		}
	}
}
