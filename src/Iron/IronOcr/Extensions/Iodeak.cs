/*
 * Maps strings read from its arguments to integer codes through one shared static dictionary, and
 * tests byte-array lengths.
 */
using System;
using System.Collections;

namespace IronOcr.Extensions
{
    internal sealed class iodeak
    {
        static readonly IDictionary jeosti;

        internal static int brflfv(ioddrh nug)
        {
            return (int)jeosti[nug.yqjxtl];
        }

        internal static int brflfw(ioddrp nuh)
        {
            string type = nuh.yqjxtl;
            // The found index is passed to Substring as a length, not an end position.
            return (int)jeosti[type.Substring(iodiil.agynah(1), type.IndexOf(iodiio.agynar("\uE99A", 59793)))];
        }

        internal static bool brflfy(byte[] nul, int num)
        {
            return nul != null ? nul.Length > num : iodiil.agynah(1) != 0;
        }
    }
}
