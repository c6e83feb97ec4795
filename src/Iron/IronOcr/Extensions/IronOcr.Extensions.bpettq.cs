/*
 * Readers of multi-byte integers from a byte array that advance the ref offset past the bytes
 * consumed, or leave it untouched and return a fallback constant when too few bytes remain.
 */
using System.Reflection.Emit;

namespace IronOcr.Extensions
{
    static class bpettq
    {
        public static int cxjxke(byte[] data, ref int offset)
        {
            int end = offset + bpeusp.vskuhm(5);
            int length = data.Length;
            if (end > length)
                return bpeusp.vskuhm(2);
            int value = (int)(((data[offset++] << bpeusp.vskuhm(52))
                    | (data[offset++] << bpeusp.vskuhm(12))
                    | (data[offset++] << bpeusp.vskuhm(17))
                    | data[offset++]) & 4294967295L);
            // The offset has already moved four bytes here, so a value below the threshold still
            // consumes its bytes.
            if (value >= bpeusp.vskuhm(2))
                return value;
            return bpeusp.vskuhm(2);
        }
        public static short cxjxkf(byte[] data, ref int offset)
        {
            if (offset + bpeusp.vskuhm(3) > data.Length)
                return (short)bpeusp.vskuhm(2);
            short high = (short)(data[offset++] << bpeusp.vskuhm(17));
            return (short)((short)(high | data[offset++]) & bpeusp.vskuhm(182));
        }
    }
}
