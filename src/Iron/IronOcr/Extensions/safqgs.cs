/*
 * Converts a hex string into a list of bytes, choosing one of two parsing paths by comparing the
 * string length with a value from safrrc.hkaley. The longer-input path accepts only two exact
 * lengths, reads fixed-width chunks into a ushort, and appends a byte made from each.
 */
namespace IronOcr.Extensions
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;


    internal static partial class safqgs
    {
        /// <summary>
        /// Translate a Hex string into an array of bytes
        /// </summary>
        public static bool mkdegm(string hex, out List<byte> bytes)
        {
            // Assigned before branching, so the caller always receives this list instance. A null
            // hex throws at the Length check below.
            bytes = new System.Collections.Generic.List<byte>();

            if (hex.Length < safrrc.hkaley(105))
            {
                return mkdegm(hex, bytes);
            }

            return mkdegn(hex, bytes);
        }

        /// <summary>
        /// Translate a Hex string into an array of bytes
        /// </summary>
        private static bool mkdegn(string hex, List<byte> bytes)
        {
            // Any other length returns at once and leaves the list empty.
            if (hex.Length != safrrc.hkaley(105) && hex.Length != safrrc.hkaley(50))
            {
                return safrrc.hkaley(2) != 0;
            }

            int index = safrrc.hkaley(0);
            while (index < hex.Length)
            {
                ushort val;
                // A failed chunk ends the loop early and keeps the bytes already added.
                if (!mkdegm(hex, index, safrrc.hkaley(5), out val))
                {
                    return safrrc.hkaley(2) != 0;
                }

                bytes.Add(safqfp.jkidgp(val));
                // The step matches the read width, so the chunks never overlap.
                index += safrrc.hkaley(5);
            }

            return safrrc.hkaley(0) != 0;
        }

    }
}
