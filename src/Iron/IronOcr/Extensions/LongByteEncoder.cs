/*
 * Turns a long into a byte array sized by how many shifts it takes for the value to reach zero,
 * and stores that shift count in one slot. The two methods use the same counting. They differ only
 * in which index holds the count and which indices receive the shifted bytes.
 */
namespace IronOcr.Extensions
{
	internal sealed class LongByteEncoder
	{
		internal static byte[] EncodeWithLengthPrefix(long value)
		{
			byte b = (byte)iodiil.agynah(0);
			long num = value;
			// Counts the shifts needed before the remaining value becomes zero.
			while ((num >>= iodiil.agynah(9)) != 0L)
			{
				b = (byte)(b + iodiil.agynah(0));
			}
			byte[] array = new byte[b + iodiil.agynah(0)];
			array[iodiil.agynah(1)] = b;
			for (int i = iodiil.agynah(0); i <= b; i += iodiil.agynah(0))
			{
				array[i] = (byte)(value >> (iodiil.agynah(9) * (b - i) & iodiil.agynah(152)));
			}
			return array;
		}

		internal static byte[] EncodeWithLengthSuffix(long value)
		{
			byte b = (byte)iodiil.agynah(0);
			long num = value;
			while ((num >>= iodiil.agynah(9)) != 0L)
			{
				b = (byte)(b + iodiil.agynah(0));
			}
			byte[] array = new byte[b + iodiil.agynah(0)];
			// The suffix form writes the count at index b.
			array[(int)b] = b;
			for (int i = iodiil.agynah(1); i < b; i += iodiil.agynah(0))
			{
				array[i] = (byte)(value >> (iodiil.agynah(9) * (b - i - iodiil.agynah(0)) & iodiil.agynah(152)));
			}
			return array;
		}
	}
}
