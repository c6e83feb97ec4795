/*
 * Converts byte arrays to strings over a small character alphabet and back by repacking bits into
 * fixed-width groups, and tests characters and strings against that alphabet. ydwkev walks the
 * bytes with a running bit offset and maps each group to a character through EncodeValue. ydwkeu
 * maps characters through DecodeChar into an integer buffer and peels bytes off it. IsValidChar
 * accepts a character exactly when DecodeChar would not throw.
 */
using System;
using System.Linq;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed class bpesfg : bpesfi
    {
        /// <summary>
        /// Stops at the first character IsValidChar rejects and returns IsValidChar's rejecting
        /// value; otherwise it returns IsValidChar's accepting value. A null string throws.
        /// </summary>
        public static bool cvjcwz(string api)
        {
            if (api == null)
            {
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57475), bpeusp.vskuhm(1156)));
            }

            for (var i = bpeusp.vskuhm(2); i < api.Length; i += bpeusp.vskuhm(0))
            {
                var symbol = api[i];

                if (!IsValidChar(symbol))
                {
                    return bpeusp.vskuhm(2) != 0;
                }
            }

            return bpeusp.vskuhm(0) != 0;
        }

        public string ydwkev(byte[] ypy)
        {
            if (ypy == null)
            {
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57635), bpeusp.vskuhm(1157)));
            }

            var builder = new StringBuilder();
            // bitOffset marks where the next group starts inside ypy[index]; the branches below
            // handle a group that runs into the next byte, ends exactly at this byte's end, or
            // lies inside it.
            var bitOffset = bpeusp.vskuhm(6);
            var index = bpeusp.vskuhm(2);
            byte value;
            while (index < ypy.Length)
            {
                if (bitOffset > bpeusp.vskuhm(17))
                {
                    // For a group that runs into the next byte, the high bits of the current byte
                    // become the group's low bits before index advances.
                    value = (byte)(ypy[index] >> (bitOffset - bpeusp.vskuhm(6) & bpeusp.vskuhm(97)));
                    index += bpeusp.vskuhm(0);
                    // At the last byte there is no next byte, so the final group keeps only the
                    // leftover bits and no padding is added.
                    if (index != ypy.Length)
                    {
                        value = (byte)((byte)(ypy[index] << (bpeusp.vskuhm(12) - bitOffset & bpeusp.vskuhm(97))) >> bpeusp.vskuhm(4) | value);
                    }
                    bitOffset -= bpeusp.vskuhm(4);
                }
                else if (bitOffset == bpeusp.vskuhm(17))
                {
                    // For a group that ends exactly at the byte's end, take the top bits, move to
                    // the next byte and reset the offset.
                    value = (byte)(ypy[index] >> bpeusp.vskuhm(4));
                    index += bpeusp.vskuhm(0);
                    bitOffset = bpeusp.vskuhm(6);
                }
                else
                {
                    // For a group inside the byte, the left shift and byte cast drop the bits
                    // above the group and the right shift drops those below; index stays, so the
                    // next group reads the same byte.
                    value = (byte)((byte)(ypy[index] << (bpeusp.vskuhm(17) - bitOffset & bpeusp.vskuhm(97))) >> bpeusp.vskuhm(4));
                    bitOffset += bpeusp.vskuhm(6);
                }
                builder.Append(EncodeValue(value));
            }

            return builder.ToString();
        }

        public byte[] ydwkeu(string ypu)
        {
            if (ypu == null)
            {
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62516), bpeusp.vskuhm(1158)));
            }

            // Integer division drops trailing bits that cannot fill a whole byte.
            var bytes = new byte[ypu.Length * bpeusp.vskuhm(6) / bpeusp.vskuhm(17)];
            if (ypu.Length >= bpeusp.vskuhm(4))
            {
                // Seeds the buffer with the first two decoded values, the second placed above the
                // first.
                var buffer = DecodeChar(ypu[bpeusp.vskuhm(2)]) | DecodeChar(ypu[bpeusp.vskuhm(0)]) << bpeusp.vskuhm(6);
                var charIndex = bpeusp.vskuhm(3);
                var bitCount = bpeusp.vskuhm(44);
                for (var byteIndex = bpeusp.vskuhm(2); byteIndex < bytes.Length; byteIndex += bpeusp.vskuhm(0))
                {
                    // The byte cast emits the buffer's low eight bits; the shift and bitCount
                    // decrease discard them, then further characters are decoded in above the
                    // remaining bits while input lasts.
                    bytes[byteIndex] = (byte)buffer;
                    buffer = buffer >> bpeusp.vskuhm(17);
                    bitCount -= bpeusp.vskuhm(17);
                    while (bitCount < bpeusp.vskuhm(17) && charIndex < ypu.Length)
                    {
                        buffer = buffer | DecodeChar(ypu[charIndex]) << (bitCount & bpeusp.vskuhm(97));
                        charIndex += bpeusp.vskuhm(0);
                        bitCount += bpeusp.vskuhm(6);
                    }
                }

                return bytes;
            }

            // For a short string whose length matches neither case, the new zero-filled array is
            // returned as is.
            if (ypu.Length == bpeusp.vskuhm(3))
            {
                bytes[bpeusp.vskuhm(2)] = (byte)(DecodeChar(ypu[bpeusp.vskuhm(2)]) | DecodeChar(ypu[bpeusp.vskuhm(0)]) << bpeusp.vskuhm(6));
            }
            else if (ypu.Length == bpeusp.vskuhm(0))
            {
                bytes[bpeusp.vskuhm(2)] = (byte)DecodeChar(ypu[bpeusp.vskuhm(2)]);
            }

            return bytes;
        }

        public bool ydwkew(char yqc)
        {
            return IsValidChar(yqc);
        }

        /// <summary>
        /// Finds which of three ranges the character falls in and subtracts that range's offset.
        /// The first two offsets are the ones EncodeValue adds, so those ranges undo encoding.
        /// Anything else throws.
        /// </summary>
        private static int DecodeChar(char symbol)
        {
            if (symbol < bpeusp.vskuhm(268) && symbol > bpeusp.vskuhm(56))
            {
                return symbol - bpeusp.vskuhm(145);
            }

            if (symbol < bpeusp.vskuhm(74) && symbol > bpeusp.vskuhm(231))
            {
                return symbol - bpeusp.vskuhm(52);
            }

            if (symbol < bpeusp.vskuhm(904) && symbol > bpeusp.vskuhm(209))
            {
                return symbol - bpeusp.vskuhm(232);
            }

            throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 62781), bpeusp.vskuhm(1159)));
        }

        /// <summary>
        /// Values at or above the second threshold throw, so callers must pass values that fit the
        /// alphabet.
        /// </summary>
        private static char EncodeValue(byte value)
        {
            if (value < bpeusp.vskuhm(102))
            {
                return (char)(value + bpeusp.vskuhm(145));
            }

            if (value < bpeusp.vskuhm(46))
            {
                return (char)(value + bpeusp.vskuhm(52));
            }

            throw
                new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 58000), bpeusp.vskuhm(724)));
        }

        private static bool IsValidChar(char symbol)
        {
            if (symbol < bpeusp.vskuhm(268) && symbol > bpeusp.vskuhm(56))
            {
                return bpeusp.vskuhm(0) != 0;
            }

            if (symbol < bpeusp.vskuhm(74) && symbol > bpeusp.vskuhm(231))
            {
                return bpeusp.vskuhm(0) != 0;
            }

            if (symbol < bpeusp.vskuhm(904) && symbol > bpeusp.vskuhm(209))
            {
                return bpeusp.vskuhm(0) != 0;
            }

            return bpeusp.vskuhm(2) != 0;
        }
    }
}
