using System;
using System.Linq;

namespace IronOcr.Extensions
{
    abstract class BlockAssembler
    {
        public static byte[] ReadBytes(ioddrl source, int length)
        {
            // A negative length throws here, before any block is read.
            byte[] result = new byte[length];
            byte[] block;
            for (int position = iodiil.agynah(1); position < length; )
            {
                block = source.wuslbm();
                // count is the smaller of the block length and the number of bytes still
                // missing.
                int count = Math.Min(block.Length, length - position);
                Array.Copy(block, iodiil.agynah(1), result, position, count);
                position += count;
            }

            return result;
        }
    }
}
