/*
 * Builds a fixed set of thirteen strings, taken from other types' hlnbdb members, and exposes them
 * both as static fields and as one list. The static constructor first fills the fields, then
 * places them in an array at positions from iodiil.agynah, then copies that array into the list in
 * position order.
 */
namespace IronOcr.Extensions
{
    using System.Collections;

    internal abstract class CachedProxyNames
    {
        public static readonly string Entry01;
        public static readonly string Entry02;
        public static readonly string Entry03;
        public static readonly string Entry04;
        public static readonly string Entry05;
        public static readonly string Entry06;
        public static readonly string Entry07;
        public static readonly string Entry08;
        public static readonly string Entry09;
        public static readonly string Entry10;
        public static readonly string Entry11;
        public static readonly string Entry12;
        public static readonly string Entry13;
        /// <summary>
        /// Filled in array-position order, so list order need not match the field numbering.
        /// </summary>
        public static readonly IList Entries;

        static CachedProxyNames()
        {
            // The fields are set before the array is built because the array reads them; moving
            // these assignments later would store nulls.
            Entry01 = iodfcq.mllwsh.hlnbdb;
            Entry08 = iodfbn.dhspcq.hlnbdb;
            Entry05 = iodfdw.tehtir.hlnbdb;
            Entry11 = iodfbx.tvvnnn.hlnbdb;
            Entry13 = iodffa.vfmbfk.hlnbdb;
            Entry12 = iodfbx.tvvnno.hlnbdb;
            Entry02 = iodfda.lvmhap.hlnbdb;
            Entry07 = iodfbn.dhspcr.hlnbdb;
            Entry09 = iodfbn.dhspcs.hlnbdb;
            Entry10 = iodfgl.rutolj.hlnbdb;
            Entry04 = iodfdw.tehtiq.hlnbdb;
            Entry03 = iodfdw.tehtit.hlnbdb;
            Entry06 = iodfdw.tehtis.hlnbdb;

            // The array size and every index come from iodiil.agynah; any slot no assignment
            // reaches stays null and is still added by the loop.
            var values = new string[iodiil.agynah(108)];
            values[iodiil.agynah(1)] = Entry10;
            values[iodiil.agynah(0)] = Entry11;
            values[iodiil.agynah(11)] = Entry12;
            values[iodiil.agynah(6)] = Entry01;
            values[iodiil.agynah(8)] = Entry07;
            values[iodiil.agynah(4)] = Entry08;
            values[iodiil.agynah(7)] = Entry09;
            values[iodiil.agynah(18)] = Entry02;
            values[iodiil.agynah(9)] = Entry03;
            values[iodiil.agynah(21)] = Entry04;
            values[iodiil.agynah(50)] = Entry05;
            values[iodiil.agynah(2)] = Entry06;
            values[iodiil.agynah(122)] = Entry13;
            Entries = iodddh.yadixs();

            // The loop starts at agynah(1) and steps by agynah(0), so those returned values decide
            // which slots are copied.
            for (var index = iodiil.agynah(1); index < values.Length; index += iodiil.agynah(0))
            {
                var value = values[index];
                Entries.Add(value);
            }
        }
    }
}
