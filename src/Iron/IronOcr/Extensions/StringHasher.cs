/*
 * Computes a 32-bit unsigned hash of a string by XORing characters into a running value and
 * multiplying after each one.
 */
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.Management;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.Web;

namespace IronOcr.Extensions
{
    internal sealed class StringHasher {

        internal static uint ComputeHash(string text)
        {
            uint hash = default(uint);
            int index = default(int);
            // Null text yields zero, the default of hash.
            if (text == null)
            {
                return hash;
            }

            // The start index, seed, multiplier and step all come from iodiil.agynah.
            index = iodiil.agynah(1);
            hash = (uint)iodiil.agynah(2713);
            while (index < text.Length)
            {
                // The uint product wraps on overflow in the default unchecked context.
                hash = (text[index] ^ hash) * (uint)iodiil.agynah(2714);
                index += iodiil.agynah(0);
            }
            return hash;
        }

    }
}
