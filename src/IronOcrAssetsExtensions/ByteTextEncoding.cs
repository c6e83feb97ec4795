/*
 * Converts between byte arrays and text in which each byte is written as two characters, a high
 * part and then a low part. Encode splits each byte and maps both parts through EncodeValue.
 * Decode left-pads the text, maps each character back through DecodeChar and rejoins the pairs.
 * TryDecode wraps Decode and swallows its exceptions.
 */
using System;
using System.Text;

namespace IronOcr.Assets.Extensions
{

	internal sealed class ByteTextEncoding : tlpyys
	{

		public static bool TryDecode(string text, out byte[] result)
		{
			// This is set before the try so that result stays null when Decode throws, because the
			// assignment below never completes.
			result = null;

			try
			{
				ByteTextEncoding encoding = new ByteTextEncoding();

				result = encoding.Decode(text);

				return tlqbmv.cxgscu(0) != 0;
			}
			catch (Exception)
			{
			}

			return tlqbmv.cxgscu(1) != 0;
		}

		public byte[] Decode(string text)
		{
			if (text == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 60907), tlqbmv.cxgscu(303)));
			}

			int length = (text.Length + tlqbmv.cxgscu(0)) / tlqbmv.cxgscu(20);

			byte[] result = new byte[length];

			// Padding on the left aligns the character groups to the end of the text, so an
			// incomplete group is filled at the front.
			text = text.PadLeft(length * tlqbmv.cxgscu(20), (char)tlqbmv.cxgscu(6));

			for (int position = tlqbmv.cxgscu(1); position < text.Length; position += tlqbmv.cxgscu(20))
			{
				int high = DecodeChar(text[position]);
				int low = DecodeChar(text[position + tlqbmv.cxgscu(0)]);

				// The high part is shifted up and OR-ed with the low part, which reverses the
				// split done in Encode.
				result[position / tlqbmv.cxgscu(20)] = (byte)(high << tlqbmv.cxgscu(18) | low);
			}

			return result;
		}

		public string Encode(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 58623), tlqbmv.cxgscu(304)));
			}

			StringBuilder sb = new StringBuilder(data.Length * tlqbmv.cxgscu(20));

			for (int position = tlqbmv.cxgscu(1); position < data.Length; position += tlqbmv.cxgscu(0))
			{
				byte value = data[position];

				sb.Append(EncodeValue((byte)(value >> tlqbmv.cxgscu(18))));
				sb.Append(EncodeValue((byte)(value & tlqbmv.cxgscu(30))));
			}

			return sb.ToString();
		}

		public bool IsEncodedChar(char value)
		{
			return IsEncodedCharCore(value);
		}

		private static int DecodeChar(char value)
		{
			int code = value;

			if (code > tlqbmv.cxgscu(96) && code < tlqbmv.cxgscu(117))
			{
				return code - tlqbmv.cxgscu(9);
			}

			if (code < tlqbmv.cxgscu(84) && code > tlqbmv.cxgscu(82))
			{
				return code - tlqbmv.cxgscu(6);
			}

			if (code < tlqbmv.cxgscu(190) && code > tlqbmv.cxgscu(176))
			{
				return code - tlqbmv.cxgscu(149);
			}

			// A character outside all three ranges aborts the whole decode, and TryDecode turns
			// this into its failure return.
			throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 60788), tlqbmv.cxgscu(305)));
		}

		private static char EncodeValue(byte value)
		{
			if (value < tlqbmv.cxgscu(85))
			{
				return (char)(value + tlqbmv.cxgscu(6));
			}

			return (char)(value + tlqbmv.cxgscu(9));
		}

		/// <summary>
		/// This tests the same three ranges as DecodeChar, so a character that passes will decode
		/// without throwing.
		/// </summary>
		private static bool IsEncodedCharCore(char value)
		{
			if (value < tlqbmv.cxgscu(117) && value > tlqbmv.cxgscu(96))
			{
				return tlqbmv.cxgscu(0) != 0;
			}

			if (value < tlqbmv.cxgscu(84) && value > tlqbmv.cxgscu(82))
			{
				return tlqbmv.cxgscu(0) != 0;
			}

			if (value < tlqbmv.cxgscu(190) && value > tlqbmv.cxgscu(176))
			{
				return tlqbmv.cxgscu(0) != 0;
			}

			return tlqbmv.cxgscu(1) != 0;
		}
	}

}
