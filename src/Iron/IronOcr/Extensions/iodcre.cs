using System;
using System.IO;
using System.Text;

namespace IronOcr.Extensions
{
	/// <summary>
	/// Encodes bytes into printable text, four bytes per five characters,
	/// and decodes such text back into bytes.
	/// </summary>
	internal sealed class iodcre : iodcrh
	{
		//weight of each character position within a block of five characters
		private static readonly uint[] PowersOf85 =
		{
			52200625, 614125, 7225, 85, 1
		};

		public static bool esktiz(string input)
		{
			//input is null: error
			if (input is null)
				throw new ArgumentNullException(
					nameof(input)
				);

			//for each char in the input
			for (int a = 0; a < input.Length;)
			{
				//if current char is not a permitted char: false
				if (IsValidChar(input[a]) == false)
					return false;

				a += 1;
			}

			return true;
		}

		/// <inheritdoc />
		public string nfwqar(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException(
					nameof(data)
				);

			StringBuilder sb = new StringBuilder(
				data.Length * 5 / 4
			);
			int count = 0;
			uint buffer = 0;
			byte[] bytes = data;
			//process and encode every byte
			for (int i = 0; i < bytes.Length; i++)
			{
				byte cb = bytes[i];

				//place the byte at its position within the block
				buffer |= (uint) cb << (24 - count * 8);

				count++;

				//a block of 4 bytes is full: encode it
				if (count == 4)
				{
					//a block of zeros is shortened to a single character
					if (buffer == 0)
						sb.Append('z');
					else
						EncodeBlock(sb, buffer, 0);

					count = 0;
					buffer = 0;
				}
			}

			//encode the remaining bytes of an incomplete block
			if (count > 0)
				EncodeBlock(sb, buffer, 4 - count);

			return sb.ToString();
		}

		/// <inheritdoc />
		/// <exception cref="FormatException" />
		public byte[] nfwqaq(string encoded)
		{
			if (encoded is null)
				throw new ArgumentNullException(
					nameof(encoded)
				);

			using MemoryStream ms = new MemoryStream(
				encoded.Length * 4 / 5
			);

			int b = 0;
			uint c = 0;
			//convert 5 serializer characters into 4 standard bytes
			for (int d = 0; d < encoded.Length; d++)
			{
				char f = encoded[d];

				//a 'z' at the start of a block stands for four zero bytes
				if (f == 'z' && b == 0)
				{
					WriteBlock(ms, c, 0);
					continue;
				}

				//found unknown character
				if (f < '!' || f > 'u')
					throw new FormatException(
						"Could not deserialize the character."
					);

				//add it to our buffer :)
				try
				{
					c = checked(c + (uint) (PowersOf85[b] * (f - '!')));
				}
				catch (OverflowException ex)
				{
					throw new FormatException(
						"Could not deserialize the character.",
						ex
					);
				}

				//increment our bufferposition,
				//if our buffer is full, dump it to the stream
				b++;
				if (b == 5)
				{
					WriteBlock(ms, c, 0);
					b = 0;
					c = 0;
				}
			}

			if (b == 1)
				throw new FormatException(
					"The last character is required to serialize the length of the serialized bytes."
				);

			if (b > 0)
			{
				for (int i = b; i < 5; i++)
				{
					try
					{
						c = checked(c + 84 * PowersOf85[i]);
					}
					catch (OverflowException ex)
					{
						throw new FormatException(
							"Could not deserialize the last character, buffer overflow.",
							ex
						);
					}
				}

				WriteBlock(ms, c, 5 - b);
			}

			return ms.ToArray();
		}

		/// <inheritdoc />
		public bool nfwqas(char character)
		{
			return IsValidChar(character);
		}

		private static bool IsValidChar(char character)
		{
			//characters of the regular range are permitted
			if (character >= '!' && character <= 'u')
				return true;

			//otherwise only the zero block character is permitted
			return character == 'z';
		}

		//convert 4 bytes into 5 characters
		private static void EncodeBlock(StringBuilder builder, uint value, int padding)
		{
			//init char buffer
			char[] a = new char[5];
			for (int b = 5 - 1;; b--)
			{
				//convert the lowest base 85 digit to a character
				a[b] = (char) ((value % 85) + '!');

				//shift off the digit we converted
				value /= 85;

				//if we're out of positions
				if (b == 0)
					break;
			}

			//if there is padding, we omit the unused characters
			if (padding != 0)
				Array.Resize(ref a, 5 - padding);

			//append buffer to string
			builder.Append(a);
		}

		//write up to 4 bytes into the stream
		private static void WriteBlock(Stream stream, uint value, int padding)
		{
			//get the highest 8 bits and append them
			byte b = (byte) (value >> 24);
			stream.WriteByte(b);

			//if its the last byte, exit now
			if (padding == 3)
				return;

			stream.WriteByte((byte) ((value >> 16) & 0b1111_1111));

			if (padding == 2)
				return;

			stream.WriteByte((byte) ((value >> 8) & 0b1111_1111));

			//if its the last byte, exit now
			if (padding == 1)
				return;

			//append 8 bits
			stream.WriteByte((byte) (value & 0b1111_1111));
		}
	}
}
