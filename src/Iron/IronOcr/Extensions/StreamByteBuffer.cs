/*
 * Exposes a stream's contents as a byte array plus a count of valid bytes. The constructor picks a
 * route by stream kind: MemoryStreams hand over their internal buffer when allowed, or a copy
 * otherwise; seekable streams are read into an array sized from their length; other streams are
 * first copied chunk by chunk into a temporary MemoryStream. FromMemoryStream tries only the
 * no-copy route.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
	/// <summary>
	/// Memory Stream extensions to get underlying byte array.
	/// </summary>
	internal sealed class StreamByteBuffer
	{

		private const int BufferSize = 8192;

		private byte[] buffer;

		/// <summary>
		/// A buffer from GetBuffer can be longer than the data, so use Length, not buffer.Length.
		/// </summary>
		private int length;

		public StreamByteBuffer(Stream stream)
		{
			bpetxx.lyhffx(bpeuss.vskuhw("ᠴᢏ⩀䶃頎좯웛舳楣, 167ҵ쵶폷늎溎\ud865Ꮹ䝵̵텲이, 167ɶ텶逯텲댶̴찺됼ꩶ؁앫ᬶ⤺⤴㰶\uacf0ᜰꃯ蚳勑駰멶쒴⏳˳䮀ӀՀԩȶ㗲ꗳ⫮통※͘쵝, 167屮\ua4ca䄌獕̱Ꮊ酯繛閷᠒, 167⡼Ѽ蒻鲵讑ⱞ㽞쥞ɟ겞₞⭞荞⩞˞餞밽㝃☃璃獱̱ˑ㫽⑽ﭽ퉪㡌, 167䚴\u2d1c돖䨀Δ⍴瑟钾⅟진楟⡟璋☭╭Ｏ゙㼘赾롁Ӷ뱬弄\udb1bﳄᕊ⇭鍭橅폴⒪澤栓릳ꤶ缆퇗湛ᴶ칧稱賔쑕骨ᶨ↸ᢪ,䉨䇺捗⭔絘脮涎뉽骞~＀᮱걲걾볦釦硻荹榦좦녦⎩桡亮૲伂", 60415), stream);
			bpetxx.lyhffw(bpeuss.vskuhw("ᠴᢏ⩀䶃頎좯웛舳楣, 167ҵ쵶폷늎溎\ud865Ꮹ䝵̵텲이, 167ɶ텶逯텲댶̴찺됼ꩶ؁앫ᬶ⤺⤴㰶\uacf0ᜰꃯ蚳勑駰멶쒴⏳˳䮀ӀՀԩȶ㗲ꗳ⫮통※͘쵝, 167屮\ua4ca䄌獕̱Ꮊ酯繛閷᠒, 167⡼Ѽ蒻鲵讑ⱞ㽞쥞ɟ겞₞⭞荞⩞˞餞밽㝃☃璃獱̱ˑ㫽⑽ﭽ퉪㡌, 167䚴\u2d1c돖䨀Δ⍴瑟钾⅟진楟⡟璋☭╭Ｏ゙㼘赾롁Ӷ뱬弄\udb1bﳄᕊ⇭鍭橅폴⒪澤栓릳ꤶ缆퇗湛ᴶ칧稱賔쑕骨ᶨ↸ᢪ,䉨䇺捗⭔絘脮涎뉽骞~＀᮱걲걾볦釦硻荹榦좦녦⎩桡亮૲伂", 60415), stream.Position == bpeusp.vskuhm(2), bpeuss.vskuhw("ᖆԪ̆៌ᢲᅴ갢೦垼垦\ue17d戭㇌⺽⺂漵辸佺爯읉꜆ᚰ㏄듸뺺蛲໵᧖", 57841));
			ReadStream(stream);
		}

		/// <summary>
		/// Leaves buffer unset so FromMemoryStream can fill it without reading.
		/// </summary>
		private StreamByteBuffer()
		{
		}

		public int Length
		{
			get
			{
				return length;
			}
			private set
			{
				length = value;
			}
		}

		public static StreamByteBuffer FromMemoryStream(Stream stream)
		{
			MemoryStream memoryStream = stream as MemoryStream;
			// Other stream types and streams not at the start give null instead of a copy.
			if (memoryStream == null || memoryStream.Position != 0L)
			{
				return null;
			}
			StreamByteBuffer result = new StreamByteBuffer();
			if (result.TryGetBuffer(memoryStream))
			{
				return result;
			}
			return null;
		}

		public byte[] GetBytes()
		{
			// Returns the stored array itself; only the first Length bytes are stream data.
			return buffer;
		}

		private static void ValidateLength(long size)
		{
			bpetxx.lyhffw(bpeuss.vskuhw("ᐘ㬙襜\ue027句渟됯먲뺾輶؀䪤硍ꣅꉲ邲䢺鍻歵䦷쩾檲耹鉾幎桚䫽⧔⿗赙雁ѐӺ顲鮯榗粴載⏜㹿㏽㏽⏝棳𢇜㙟唟⺋㽏嶧젏繨䗜㞛껞㣝⧍槮櫣늩꣬焻԰鞲䩱슋瓖쳵䋥禩숸廫⓳鐂譍ᥜ仜쀍㺗놩촡ᵥ㣝⍬ಯᩯ雸蚐쓗惇累毘", 62334), IsLengthValid(size), string.Format(bpeuss.vskuhw("⴪㰿戎텞牀冣", 59622), bpeusp.vskuhm(180)));
		}

		private static bool IsLengthValid(long size)
		{
			return (size > bpeusp.vskuhm(180) ? 1 : 0) == bpeusp.vskuhm(2);
		}

		private void ReadStream(Stream stream)
		{
			MemoryStream memoryStream = stream as MemoryStream;
			if (memoryStream != null)
			{
				ReadMemoryStream(memoryStream);
				return;
			}
			bpetxx.lyhffw(bpeuss.vskuhw("ᕂ㫈袗\ue033呉旓됤욀빭憉竺﹔䩑䦔~丕屄嚡ކ𐏰", 60518), stream.CanRead, bpeuss.vskuhw("ᓼ㧰裎\ue069発樤잜딍滵\udecbᎲ䥐֔㽁㱶㴍㌝彡殜鏨魟ؼֶн쵗頏뭏Ⲗ", 59181));
			if (stream.CanSeek)
			{
				ReadSeekableStream(stream);
				return;
			}
			byte[] chunk = new byte[bpeusp.vskuhm(62)];
			using (MemoryStream copy = new MemoryStream())
			{
				int read;
				while ((read = stream.Read(chunk, bpeusp.vskuhm(2), bpeusp.vskuhm(62))) != 0)
				{
					// Checks the running total before each write, so an oversized stream fails
					// during copying.
					ValidateLength(copy.Length + read);
					copy.Write(chunk, bpeusp.vskuhm(2), read);
				}
				ReadMemoryStream(copy);
			}
		}

		private void ReadMemoryStream(MemoryStream stream)
		{
			if (TryGetBuffer(stream))
			{
				return;
			}
			// ToArray returns exactly the stream's bytes, so Length equals the array length.
			buffer = stream.ToArray();
			Length = buffer.Length;
		}

		private bool TryGetBuffer(MemoryStream stream)
		{
			if (!IsLengthValid(stream.Length))
			{
				return bpeusp.vskuhm(2) != 0;
			}
			try
			{
				// GetBuffer throws UnauthorizedAccessException for a non-exposable buffer, which
				// falls through to the copy path.
				buffer = stream.GetBuffer();
				Length = (int)stream.Length;
				return bpeusp.vskuhm(0) != 0;
			}
			catch (UnauthorizedAccessException)
			{
			}
			return bpeusp.vskuhm(2) != 0;
		}

		private void ReadSeekableStream(Stream stream)
		{
			int offset = bpeusp.vskuhm(2);
			ValidateLength(stream.Length);
			Length = (int)stream.Length;
			buffer = new byte[Length];
			int read;
			// Stops when Read returns 0, which also happens once offset reaches Length.
			while ((read = stream.Read(buffer, offset, Length - offset)) != 0)
			{
				offset += read;
			}
		}
	}
}
