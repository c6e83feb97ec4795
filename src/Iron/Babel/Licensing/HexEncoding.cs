using System;
using System.Text;

namespace Babel.Licensing
{
	/// <summary>
	/// Represents a <see cref="IEncoding"/> object for converting between
	/// binary data and hex-encoded strings.
	/// </summary>

	internal sealed class HexEncoding : IEncoding
	{
		/// <summary>
		/// Any failure, including a null string or a character outside [0-9a-fA-F], makes this
		/// return false with buffer left null instead of throwing.
		/// </summary>
		public static bool TryDecode(string encoded, out byte[] buffer)
		{
			buffer = null;

			try
			{
				HexEncoding dec = new HexEncoding();
				buffer = dec.Decode(encoded);
				return true;
			}
			catch (Exception) { }

			return false;
		}

		#region Interface: IEncoding

		/// <summary>
		/// Decodes a hex-encoded string to binary data.
		/// </summary>

		public byte[] Decode(string encoded)
		{
			if (encoded == null) {
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(85213));
			}

			// An odd-length string gets a leading '0' so every byte has two digits. For example,
			// "ABC" gives size 2, is padded to "0ABC" and decodes to {0x0A, 0xBC}. An empty string
			// gives an empty array.
			int size = (encoded.Length + 1) / 2;
			byte[] buffer = new byte[size];

			encoded = encoded.PadLeft(size * 2, '0');

			int lo, hi;
			for (int i = 0; i < encoded.Length; i += 2) {
				hi = HexValue(encoded[i]);
				lo = HexValue(encoded[i + 1]);
				// The first digit is the high nibble. For example, 'B','C' gives (11 << 4) | 12 =
				// 0xBC.
				buffer[i / 2] = (byte) ((hi << 4) | lo);
			}

			return buffer;
		}

		/// <summary>
		/// Encodes a blob of binary data to a hex-encoded string.
		/// </summary>

		public string Encode(byte[] buffer)
		{
			if (buffer == null) {
				throw new ArgumentNullException(X.wA0jRVFKkN2HGWRgXGi(84791));
			}

			StringBuilder sb = new StringBuilder(buffer.Length * 2);

			byte value;
			for (int i = 0; i < buffer.Length; i++) {
				value = buffer[i];
				sb.Append(HexDigit((byte) (value >> 4)));
				sb.Append(HexDigit((byte) (value & 0x0F)));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Gets a value indicating whether the given character is a member of
		/// the alphabet used by the <see cref="IEncoding"/> object.
		/// </summary>

		public bool IsValidChar(char value)
		{
			return IsValidHexChar(value);
		}

		#endregion

		#region Private Helper Methods

		/// <summary>
		/// Returns the hex-value of the given character.
		/// </summary>

		private static int HexValue(char ch)
		{
			// Upper and lower case are both accepted. Any other character throws, and Decode
			// passes that on.
			int value = ch;

			if (value >= 0x61 && value <= 0x66) {			// a-f
				return (value - 0x61 + 10);
			}

			if (value >= 0x30 && value <= 0x39) {			// 0-9
				return (value - 0x30);
			}

			if (value >= 0x41 && value <= 0x46) {			// A-F
				return (value - 0x41 + 10);
			}

			throw new ArgumentException(X.wA0jRVFKkN2HGWRgXGi(84738));
		}

		/// <summary>
		/// Converts the given byte value into a character.
		/// </summary>

		private static char HexDigit(byte value)
		{
			// Output is always uppercase, so decoding lowercase input and encoding it again does
			// not give back the same string.
			if (value < 10) {
				return (char) (0x30 + value);
			}
			else {
				return (char) (0x41 + (value - 10));
			}
		}

		/// <summary>
		/// Gets a value indicating whether the given character is a
		/// valid member of the hexedecimal alphabet used by this
		/// object, which is [0-9a-fA-F].
		/// </summary>

		private static bool IsValidHexChar(char ch)
		{
			if (ch >= 0x41 && ch <= 0x46) {		// A-F
				return true;
			}

			if (ch >= 0x30 && ch <= 0x39) {		// 0-9
				return true;
			}

			if (ch >= 0x61 && ch <= 0x66) {		// a-f
				return true;
			}

			return false;
		}

		#endregion
	}
}
