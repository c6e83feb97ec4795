/*
 * Fills a static lookup table once, before the class is first used, by passing each index through
 * a fixed number of right-shift steps.
 */
namespace IronOcr.Extensions
{
	internal sealed class Crc32
	{
		private uint crc = uint.MaxValue;

		public static readonly uint[] Table = new uint[bpeusp.vskuhm(57)];

		static Crc32()
		{
			for (uint index = (uint)bpeusp.vskuhm(2); index < (uint)bpeusp.vskuhm(57); index += (uint)bpeusp.vskuhm(0))
			{
				uint value = index;
				for (int bit = bpeusp.vskuhm(2); bit < bpeusp.vskuhm(17); bit += bpeusp.vskuhm(0))
				{
					// If the low bit is set, the value is shifted and then xored with a constant;
					// otherwise it is only shifted.
					if (((int)value & bpeusp.vskuhm(0)) != 0)
					{
						value = value >> bpeusp.vskuhm(0) ^ (uint)bpeusp.vskuhm(178);
					}
					else
					{
						value >>= bpeusp.vskuhm(0);
					}
				}
				// Each entry depends only on its own index.
				Table[(int)index] = value;
			}
		}
	}
}
