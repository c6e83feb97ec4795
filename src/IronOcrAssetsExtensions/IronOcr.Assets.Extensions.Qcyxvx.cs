/*
 * Converts between byte arrays and a text form by packing successive bytes into a 32-bit tuple and
 * writing each filled tuple as a fixed-size block of characters, one digit at a time in a base
 * drawn from NumberTable. Decode runs the same path in reverse: it adds each character's offset,
 * weighted by Powers, into a tuple and unpacks full tuples back into bytes. A partial final group
 * becomes a shortened block when encoding and is padded back out when decoding. A single marker
 * character stands for an all-zero tuple in both directions. Decoding only inverts encoding if the
 * weights in Powers match the base that EncodeBlock divides by.
 */
using System;
using System.IO;
using System.Text;
namespace IronOcr.Assets.Extensions
{
    internal sealed class Ascii85Codec : TextCodecBase
    {
        /// <summary>
        /// Place-value weights indexed by a character's position within its group; Decode
        /// multiplies each character's offset by Powers[count].
        /// </summary>
        private static readonly uint[] Powers;
        /// <summary>
        /// Throws on null, returns early at the first character that IsEncodedChar rejects, and
        /// otherwise returns the other result once every character has passed.
        /// </summary>
        public static bool IsValid(string value)
        {
            string input = value;
            if (input == null)
            {
                throw new ArgumentNullException(
                StringDecoder.Decode(StringTable.Get("", 57647), NumberTable.Get(1121)));
            }
            for (int index = NumberTable.Get(1); index < value.Length; index += NumberTable.Get(0))
            {
                if (!IsEncodedChar(value[index]))
                {
                    return NumberTable.Get(1) != 0;
                }
            }
            return NumberTable.Get(0) != 0;
        }
        public string Encode(byte[] data)
        {
            byte[] input = data;
            if (input == null)
            {
                throw new ArgumentNullException(
                StringDecoder.Decode(StringTable.Get("", 58157), NumberTable.Get(1122)));
            }
            // The capacity is only a hint scaled from the input length, so a poor estimate costs
            // reallocations, not correctness.
            StringBuilder builder = new StringBuilder(data.Length * NumberTable.Get(32) / NumberTable.Get(18));
            int count = NumberTable.Get(1);
            uint tuple = (uint)NumberTable.Get(1);
            byte[] bytes = data;
            for (int index = NumberTable.Get(1); index < bytes.Length; index += NumberTable.Get(0))
            {
                byte current = bytes[index];
                // The shift is computed from the byte's position count in the current group, so
                // each byte lands in its own bit range of the tuple.
                tuple |= (uint)current << (NumberTable.Get(156) - count * NumberTable.Get(77));
                count += NumberTable.Get(0);
                if (count == NumberTable.Get(18))
                {
                    // An all-zero tuple is written as the lone marker character instead of a full
                    // block; Decode looks for the same marker at the start of a group.
                    if (tuple == 0u)
                    {
                        builder.Append((char)NumberTable.Get(1123));
                    }
                    else
                    {
                        EncodeBlock(builder, tuple, NumberTable.Get(1));
                    }
                    count = NumberTable.Get(1);
                    tuple = (uint)NumberTable.Get(1);
                }
            }
            // A trailing partial group is still encoded, with padding equal to the number of
            // missing bytes, so that EncodeBlock trims the block.
            if (count > NumberTable.Get(1))
            {
                EncodeBlock(builder, tuple, NumberTable.Get(18) - count);
            }
            return builder.ToString();
        }

        public byte[] Decode(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(
                StringDecoder.Decode(StringTable.Get("", 60317), NumberTable.Get(1124)));
            }
            // The capacity is estimated with the inverse of the ratio Encode uses; the finally
            // block disposes the stream whether decoding succeeds or throws.
            MemoryStream stream = new MemoryStream(text.Length * NumberTable.Get(18) / NumberTable.Get(32));
            try
            {
                int count = NumberTable.Get(1);
                uint tuple = (uint)NumberTable.Get(1);
                string chars = text;
                for (int index = NumberTable.Get(1); index < chars.Length; index += NumberTable.Get(0))
                {
                    char current = chars[index];
                    // The marker only counts when no digits of the current group have been read;
                    // in mid-group it falls through to the range check.
                    if (current == NumberTable.Get(1123) && count == 0)
                    {
                        DecodeBlock(stream, tuple, NumberTable.Get(1));
                        continue;
                    }
                    if (current < NumberTable.Get(206) || current > NumberTable.Get(1125))
                    {
                        throw new FormatException(
                        StringDecoder.Decode(StringTable.Get("", 62153), NumberTable.Get(319)));
                    }
                    try
                    {
                        // Checked arithmetic turns a group whose weighted digits exceed
                        // uint.MaxValue into a FormatException that keeps the overflow as its
                        // inner exception.
                        tuple = checked(tuple + (uint)(Powers[count] * (current - NumberTable.Get(206))));
                    }
                    catch (OverflowException exception)
                    {
                        throw new FormatException(
                        StringDecoder.Decode(StringTable.Get("", 62085), NumberTable.Get(1126)), exception);
                    }
                    count += NumberTable.Get(0);
                    if (count == NumberTable.Get(32))
                    {
                        DecodeBlock(stream, tuple, NumberTable.Get(1));
                        count = NumberTable.Get(1);
                        tuple = (uint)NumberTable.Get(1);
                    }
                }
                // A leftover group whose length equals this constant is rejected before any
                // padding is tried.
                if (count == NumberTable.Get(0))
                {
                    throw new FormatException(
                    StringDecoder.Decode(StringTable.Get("", 63089), NumberTable.Get(359)));
                }
                if (count > NumberTable.Get(0))
                {
                    // Each missing position is filled with a fixed digit value at its weight, and
                    // the padded count is passed on so that DecodeBlock writes fewer bytes.
                    for (int padding = count; padding < NumberTable.Get(32); padding += NumberTable.Get(0))
                    {
                        try
                        {
                            tuple = checked(tuple + unchecked((uint)NumberTable.Get(146)) * Powers[padding]);
                        }
                        catch (OverflowException exception)
                        {
                            throw new FormatException(
                            StringDecoder.Decode(StringTable.Get("", 61730), NumberTable.Get(1127)), exception);
                        }
                    }
                    DecodeBlock(stream, tuple, NumberTable.Get(32) - count);
                }
                // ToArray copies the bytes out before the finally block disposes the stream.
                return stream.ToArray();
            }
            finally
            {
                stream.Dispose();
            }
        }
        public bool IsValidChar(char value)
        {
            return IsEncodedChar(value);
        }
        /// <summary>
        /// Accepts characters in the inclusive range that Decode allows, plus the zero-tuple
        /// marker.
        /// </summary>
        private static bool IsEncodedChar(char value)
        {
            if (value >= NumberTable.Get(206) && value <= NumberTable.Get(1125))
            {
                return NumberTable.Get(0) != 0;
            }
            return value == NumberTable.Get(1123);
        }
        private static void EncodeBlock(StringBuilder builder, uint tuple, int padding)
        {
            char[] block = new char[NumberTable.Get(32)];
            // The block is filled from its last index back to its first, taking a remainder and
            // then dividing each time, so the most significant digit ends up first.
            for (int index = NumberTable.Get(18); index >= NumberTable.Get(1); index -= NumberTable.Get(0))
            {
                block[index] = (char)((int)(tuple % (uint)NumberTable.Get(148)) + NumberTable.Get(206));
                tuple /= (uint)NumberTable.Get(148);
            }
            // Padding drops characters from the end of the block, matching the number of bytes the
            // group lacked.
            if (padding != 0)
            {
                Array.Resize(ref block, NumberTable.Get(32) - padding);
            }
            builder.Append(block);
        }
        /// <summary>
        /// Writes up to four bytes taken from the tuple by shifting and masking, and stops early
        /// when padding equals one of the table constants that are checked.
        /// </summary>
        private static void DecodeBlock(Stream stream, uint tuple, int padding)
        {
            Stream output = stream;
            byte first = (byte)(tuple >> NumberTable.Get(156));
            output.WriteByte(first);
            if (padding == NumberTable.Get(5))
            {
                return;
            }
            stream.WriteByte((byte)((int)(tuple >> NumberTable.Get(122)) & NumberTable.Get(154)));
            if (padding == NumberTable.Get(20))
            {
                return;
            }
            stream.WriteByte((byte)((int)(tuple >> NumberTable.Get(77)) & NumberTable.Get(154)));
            if (padding == NumberTable.Get(0))
            {
                return;
            }
            stream.WriteByte((byte)((int)tuple & NumberTable.Get(154)));
        }
    }
}
