/*
 * Converts byte arrays to and from text in which each character carries six bits, using '0'-'9'
 * for values 0-9 and the run 'A' through 'v' for 10-63. Encoding takes bits least-significant
 * first, so three bytes become four characters, and decoding rebuilds the bytes from a bit
 * accumulator.
 */
using System;
using System.Text;

namespace IronOcr.Extensions
{
	internal sealed class iodcrf : iodcrh
	{
		/// <summary>
		/// Empty input returns true, and the first character outside the alphabet returns false.
		/// </summary>
		public static bool ivpehp(string input)
		{
			if (input == null)
			{
				throw new ArgumentNullException("args");
			}
			for (int num = 0; num < input.Length; num++)
			{
				if (!IsValidChar(input[num]))
				{
					return false;
				}
			}
			return true;
		}

		public string nfwqar(byte[] bdew)
		{
			if (bdew == null)
			{
				throw new ArgumentNullException("inp");
			}
			StringBuilder stringBuilder = new StringBuilder();
			// i minus 6 is the number of low bits of bdew[num] already emitted, so i cycles 6, 12,
			// 10, 8 over each three-byte group.
			int i = 6;
			int num = 0;
			while (num < bdew.Length)
			{
				byte b;
				if (i > 8)
				{
					// At i=12 this takes the top two bits of byte 0, and byte 1's low four bits
					// then fill bits 2-5.
					b = (byte)(bdew[num++] >> i - 6);
					if (num != bdew.Length)
					{
						b = (byte)((byte)(bdew[num] << 16 - i) >> 2 | b);
					}
					i -= 2;
				}
				else if (i == 8)
				{
					b = (byte)(bdew[num++] >> 2);
					i = 6;
				}
				else
				{
					b = (byte)((byte)(bdew[num] << 8 - i) >> 2);
					i += 6;
				}
				stringBuilder.Append(EncodeChar(b));
			}
			return stringBuilder.ToString();
		}

		public byte[] nfwqaq(string bdes)
		{
			if (bdes == null)
			{
				throw new ArgumentNullException("inp");
			}
			// Leftover padding bits are dropped, so 2, 3 and 4 characters give 1, 2 and 3 bytes.
			byte[] array = new byte[bdes.Length * 6 / 8];
			if (bdes.Length >= 2)
			{
				// num holds pending bits, lowest first, and num2 counts them.
				int num = DecodeChar(bdes[0]) | DecodeChar(bdes[1]) << 6;
				int num2 = 12;
				int num3 = 2;
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = (byte)num;
					num >>= 8;
					num2 -= 8;
					// Refill until at least eight bits are pending or the input runs out.
					while (num2 < 8 && num3 < bdes.Length)
					{
						num |= DecodeChar(bdes[num3++]) << num2;
						num2 += 6;
					}
				}
			}
			else if (bdes.Length == 1)
			{
				array[0] = (byte)DecodeChar(bdes[0]);
			}
			return array;
		}

		public bool nfwqas(char bdfa)
		{
			return IsValidChar(bdfa);
		}

		private static int DecodeChar(char arb)
		{
			if (arb > '/' && arb < ':')
			{
				return arb - '0';
			}
			if (arb < '[' && arb > '@')
			{
				return arb - 55;
			}
			if (arb < 'w' && arb > 'Z')
			{
				// '[' through 'v' continue after 'Z' and give 36-63.
				return arb - 55;
			}
			throw new ArgumentException("input");
		}

		private static char EncodeChar(byte arc)
		{
			if (arc < 10)
			{
				return (char)(arc + '0');
			}
			if (arc < 64)
			{
				return (char)(arc + 55);
			}
			throw new ArgumentException("input");
		}

		private static bool IsValidChar(char ard)
		{
			if (ard > '/' && ard < ':')
			{
				return true;
			}
			if (ard < '[' && ard > '@')
			{
				return true;
			}
			if (ard < 'w' && ard > 'Z')
			{
				return true;
			}
			return false;
		}
	}
}
