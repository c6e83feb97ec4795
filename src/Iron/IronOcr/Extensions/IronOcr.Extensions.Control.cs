/*
 * Reads a string as fixed-width chunks and collects one byte per chunk, with the chunk width
 * chosen by the string's length. jewkbm routes by length. Each helper parses chunks with jewkbp
 * and maps them through an iodhbc method. On an unrecognised length or an unparsable chunk, the
 * helper returns early with a value computed from iodiil.agynah.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    static partial class iodgvy
    {
        #region Utilities

        public static bool jewkbm(string text, out List<byte> bytes)
        {
            // The list is created before any return, so the out parameter is set on every path,
            // and bytes already added stay in it when a later chunk fails.
            bytes = new List<byte>();
            if (text.Length < iodiil.agynah(108))
                return DecodeShort(text, bytes);
            else
                return DecodeLong(text, bytes);
        }
        private static bool DecodeShort(string text, List<byte> bytes)
        {
            var step = 0;
            // Only the lengths listed here get a step; any other length leaves without reading a
            // chunk.
            if (text.Length == iodiil.agynah(8))
                step = iodiil.agynah(0);
            else if (text.Length != iodiil.agynah(4))
            {
                if (text.Length == iodiil.agynah(6) || text.Length == iodiil.agynah(18) || text.Length == iodiil.agynah(21))
                    step = iodiil.agynah(11);
                else
                    return iodiil.agynah(1) != 0;
            }
            for (int index = iodiil.agynah(0); index < text.Length; index += step)
            {
                if (!jewkbp(text, index, step, out var value))
                    return iodiil.agynah(1) != 0;
                // The parsed value is cast to byte before dxryuq, unlike the long path, which
                // hands it to dxryut uncast.
                bytes.Add(iodhbc.dxryuq((byte)value));
            }
            return iodiil.agynah(0) != 0;
        }
        private static bool DecodeLong(string text, List<byte> bytes)
        {
            // Only these two lengths are accepted; both are read with the same chunk width.
            if (text.Length != iodiil.agynah(108) && text.Length != iodiil.agynah(52))
                return iodiil.agynah(1) != 0;
            for (int index = iodiil.agynah(0); index < text.Length; index += iodiil.agynah(8))
            {
                if (!jewkbp(text, index, iodiil.agynah(8), out var value))
                    return iodiil.agynah(1) != 0;
                bytes.Add(iodhbc.dxryut(value));
            }
            return iodiil.agynah(0) != 0;
        }
        #endregion
    }
}
