/*
 * Encodes bytes as text in a 32-character alphabet that leaves out I, L, O and U, emitting five
 * bits per character and no padding.
 */
using System;
using System.Text;

namespace Iron.Ocr.Extensions
{
    internal static class CrockfordBase32
    {
        private const String Alphabet = "0123456789ABCDEFGHJKMNPQRSTVWXYZ";
        private const Int32 BitsPerChar = 5;
        public static String Encode(Byte[] input)
        {
            if (input == null)
                throw new ArgumentNullException("input");
            StringBuilder sb = new StringBuilder((input.Length * 8 + 5 - 1) / 5);
            Int32 word = 0;
            Int32 bitsLeft = 0;
            foreach (Byte b in input)
            {
                word = (word << 8) | b;
                bitsLeft += 8;
                while (bitsLeft >= 5)
                {
                    bitsLeft -= 5;
                    // word grows by eight bits per byte, but only its low bitsLeft bits are
                    // unread, so bits pushed past the int's width never affect output.
                    sb.Append(CrockfordBase32.Alphabet[(word >> (bitsLeft & 31)) & 31]);
                }
            }
            // Leftover bits are shifted up and zero-filled. One byte leaves 3 bits after its first
            // character, which become a second character.
            if (bitsLeft > 0)
                sb.Append(CrockfordBase32.Alphabet[(word << ((5 - bitsLeft) & 31)) & 31]);
            return sb.ToString();
        }
    }

}
