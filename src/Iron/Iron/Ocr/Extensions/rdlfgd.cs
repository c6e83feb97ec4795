/*
 * Computes short string digests and one integer digest of a text, each by a multiply-and-add loop
 * over its characters seeded from rdlfrk.ifhtmc and, in most variants, mixed with entries of the
 * keys array. The variants differ in seed, multiplier, reading direction and how keys enter the
 * hash. String results format the 64-bit value, append a looked-up suffix and cut a slice with
 * Substring. No state is shared, so calls can come in any order.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class rdlfgd
    {
        public static string wmaolc(string text, int[] keys)
        {
            // Arithmetic on ulong is unchecked by default, so the running product wraps modulo
            // 2^64 on long texts instead of throwing.
            ulong hash = (ulong)rdlfrk.ifhtmc(0);
            for (int index = rdlfrk.ifhtmb(1); index < text.Length; index += rdlfrk.ifhtmb(0))
            {
                hash += text[index];
                hash *= (ulong)rdlfrk.ifhtmc(1);
            }

            // A negative key sign-extends when cast to ulong and flips the high bits as well; the
            // suffix is appended before Substring so the slice can draw past the formatted bytes.
            return (rdlfgc.wciwgn(BitConverter.GetBytes(hash ^ (ulong)keys[rdlfrk.ifhtmb(0)]),
                rdlfrk.ifhtmb(1) != 0) + rdlfrj.ifhtly(20705)).Substring(rdlfrk.ifhtmb(1), rdlfrk.ifhtmb(2));
        }

        public static string wmaold(string text)
        {
            ulong hash = (ulong)rdlfrk.ifhtmc(2);
            for (int index = rdlfrk.ifhtmb(1); index < text.Length; index += rdlfrk.ifhtmb(0))
            {
                // Reads characters from the end of the text, mirroring index, so this digest
                // depends on reversed order.
                hash += text[text.Length - rdlfrk.ifhtmb(0) - index];
                hash *= (ulong)rdlfrk.ifhtmc(3);
            }

            // BitConverter byte order follows the machine's endianness, so the formatted bytes can
            // differ across architectures.
            return (rdlfgc.wciwgn(BitConverter.GetBytes(hash), rdlfrk.ifhtmb(1) != 0) + rdlfrj.ifhtly(20700))
                .Substring(rdlfrk.ifhtmb(1), rdlfrk.ifhtmb(2));
        }

        public static string wmaole(string text)
        {
            ulong hash = (ulong)rdlfrk.ifhtmc(4);
            for (int index = rdlfrk.ifhtmb(1); index < text.Length; index += rdlfrk.ifhtmb(0))
            {
                hash += text[index];
                hash *= (ulong)rdlfrk.ifhtmc(5);
            }

            return (hash.ToString(rdlfrj.ifhtly(20660)) + rdlfrj.ifhtly(20852)).Substring(rdlfrk.ifhtmb(1), rdlfrk.ifhtmb(32));
        }

        public static string wmaolf(string text, int[] keys)
        {
            ulong hash = ((ulong)rdlfrk.ifhtmc(6)) + (ulong)keys[rdlfrk.ifhtmb(12)];
            for (int index = rdlfrk.ifhtmb(1); index < text.Length; index += rdlfrk.ifhtmb(0))
            {
                hash += text[index];
                hash *= (ulong)rdlfrk.ifhtmc(7);
            }

            return (hash.ToString(rdlfrj.ifhtly(20863)) + rdlfrj.ifhtly(20964)).Substring(rdlfrk.ifhtmb(1), rdlfrk.ifhtmb(3));
        }

        public static string wmaolg(string text, int[] keys)
        {
            ulong hash = (ulong)rdlfrk.ifhtmc(8);
            for (int index = rdlfrk.ifhtmb(1); index < text.Length; index += rdlfrk.ifhtmb(0))
            {
                // The same key entry is added on every step, so its effect grows with the text
                // length.
                hash += (ulong)keys[rdlfrk.ifhtmb(1)];
                hash += text[index];
                hash *= (ulong)rdlfrk.ifhtmc(9);
            }

            return (rdlfgc.wciwgn(BitConverter.GetBytes(hash), rdlfrk.ifhtmb(1) != 0) + rdlfrj.ifhtly(20973)).Substring(rdlfrk.ifhtmb(1),
                rdlfrk.ifhtmb(2));
        }

        public static string wmaolh(string text, int[] keys)
        {
            ulong hash = ((ulong)rdlfrk.ifhtmc(6)) + (ulong)keys[rdlfrk.ifhtmb(12)] - (ulong)keys[rdlfrk.ifhtmb(1)];
            for (int index = rdlfrk.ifhtmb(1); index < text.Length; index += rdlfrk.ifhtmb(0))
            {
                hash += text[index];
                hash *= (ulong)rdlfrk.ifhtmc(10);
            }

            return (rdlfgc.wciwgn(BitConverter.GetBytes(hash), rdlfrk.ifhtmb(1) != 0) + rdlfrj.ifhtly(20959)).Substring(rdlfrk.ifhtmb(1),
                rdlfrk.ifhtmb(2));
        }

        public static int wmaoli(string text, int[] keys)
        {
            ulong hash = (ulong)rdlfrk.ifhtmc(11);
            for (int index = rdlfrk.ifhtmb(1); index < text.Length; index += rdlfrk.ifhtmb(0))
            {
                // When index modulo the key entry matches the looked-up value, index advances an
                // extra step and that character is skipped; a zero key entry throws
                // DivideByZeroException.
                index += (index % keys[rdlfrk.ifhtmb(0)] == rdlfrk.ifhtmb(1)) ? 1 : 0;
                hash += text[text.Length - rdlfrk.ifhtmb(0) - index];
                hash *= (ulong)rdlfrk.ifhtmc(12);
            }

            // The cast keeps only the low 32 bits of the hash before Math.Abs makes it
            // non-negative.
            return Math.Abs((int)hash);
        }
    }
}
