/*
 * Parses a string into a list of bytes and returns a bool. bdjmdh compares the string's length
 * with a threshold: shorter strings go to bdjmdi, which accepts a few specific lengths and picks a
 * chunk width from the length, while longer strings go to bdjmdj, which accepts two lengths and
 * uses one fixed width. Both walk the string chunk by chunk and have bdjmdk turn each chunk into a
 * number. bpethc then maps that number to a byte. A rejected length or chunk returns early.
 */
using System.Collections.Generic;
using IronOcr;

namespace IronOcr.Extensions
{
    internal static class bpetif
    {
        public static bool bdjmdh(string qcw, out List<byte> qcx)
        {
            // qcx is a new list on every call, so nothing carries over between calls, but after an
            // early return it still holds the bytes from chunks converted before the rejected one.
            qcx = new List<byte>();
            if (qcw.Length < bpeusp.vskuhm(105))
            {
                return bdjmdi(qcw, qcx);
            }
            return bdjmdj(qcw, qcx);
        }
        private static bool bdjmdi(string qcy, List<byte> qcz)
        {
            // The chunk width a has a default and changes only for the lengths tested below; any
            // other length is rejected before any character is read.
            int a = bpeusp.vskuhm(2);
            if (qcy.Length == bpeusp.vskuhm(5))
            {
                a = bpeusp.vskuhm(0);
            }
            else if (qcy.Length != bpeusp.vskuhm(6))
            {
                if (qcy.Length == bpeusp.vskuhm(4) || qcy.Length == bpeusp.vskuhm(18) || qcy.Length == bpeusp.vskuhm(21))
                {
                    a = bpeusp.vskuhm(3);
                }
                else
                {
                    return bpeusp.vskuhm(2) != 0;
                }
            }
            for (int b = bpeusp.vskuhm(0); b < qcy.Length; b += a)
            {
                ushort c;
                if (!bdjmdk(qcy, b, a, out c))
                {
                    return bpeusp.vskuhm(2) != 0;
                }
                // Only the low byte of the chunk value reaches bpethc.cvtsex, while bdjmdj passes
                // the full ushort to cvtsfa.
                qcz.Add(bpethc.cvtsex((byte)c));
            }
            return bpeusp.vskuhm(0) != 0;
        }
        private static bool bdjmdj(string qda, List<byte> qdb)
        {
            if (qda.Length != bpeusp.vskuhm(105) && qda.Length != bpeusp.vskuhm(50))
            {
                return bpeusp.vskuhm(2) != 0;
            }
            for (int a = bpeusp.vskuhm(0); a < qda.Length; a += bpeusp.vskuhm(5))
            {
                ushort b;
                if (!bdjmdk(qda, a, bpeusp.vskuhm(5), out b))
                {
                    return bpeusp.vskuhm(2) != 0;
                }
                qdb.Add(bpethc.cvtsfa(b));
            }
            return bpeusp.vskuhm(0) != 0;
        }
        private static bool bdjmdk(string qdc, int qdd, int qde, out ushort qdf)
        {
            ushort a = (ushort)bpeusp.vskuhm(0);
            int b;
            qdf = (ushort)bpeusp.vskuhm(2);
            // Each accepted character adds its distance from its range's base, plus an offset for
            // two of the ranges, times the weight a. Because a is multiplied after every
            // character, a character's position in the chunk sets its weight. A character outside
            // all three ranges rejects the chunk.
            for (b = qde - bpeusp.vskuhm(0); b >= bpeusp.vskuhm(2); b -= bpeusp.vskuhm(0))
            {
                char c = qdc[qdd + b];
                if (c >= bpeusp.vskuhm(73) && c <= bpeusp.vskuhm(79))
                {
                    qdf += (ushort)(a * (c - bpeusp.vskuhm(73)));
                }
                else if (c >= bpeusp.vskuhm(232) && c <= bpeusp.vskuhm(218))
                {
                    qdf += (ushort)(a * (c - bpeusp.vskuhm(232) + bpeusp.vskuhm(44)));
                }
                else if (c >= bpeusp.vskuhm(145) && c <= bpeusp.vskuhm(156))
                {
                    qdf += (ushort)(a * (c - bpeusp.vskuhm(145) + bpeusp.vskuhm(44)));
                }
                else
                {
                    return bpeusp.vskuhm(2) != 0;
                }
                a = (ushort)(a * bpeusp.vskuhm(12));
            }
            // For one chunk width the sum is adjusted after the loop by adding the product cast to
            // byte, so only its low eight bits are added.
            if (qde == bpeusp.vskuhm(0))
            {
                qdf += (byte)(qdf * bpeusp.vskuhm(12));
            }
            return bpeusp.vskuhm(0) != 0;
        }
    }
}
