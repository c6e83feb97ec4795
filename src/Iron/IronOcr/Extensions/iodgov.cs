/*
 * Builds iodgov objects that each hold an iodgok entry set describing a function, made either from
 * domain, range, c0, c1 and exponent values or from a postscript string turned into bytes. The
 * entry set is registered with the iodgra writer only when qnhgfu is first read.
 */
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    internal sealed class iodgov
    {
        protected iodgok vsctes;

        protected iodgpb vsctet;

        protected iodgra vscteu;

        protected iodgov(iodgra writer)
        {
            vscteu = writer;
        }

        /// <summary>
        /// On the first read, vsctes is registered through vscteu.qtwmpx and the resulting lrivjy
        /// is cached. Later reads return that cached value, so changes made to vsctes after the
        /// first read aren't reflected in it.
        /// </summary>
        internal iodgpb qnhgfu
        {
            get
            {
                if (vsctet == null)
                {
                    vsctet = vscteu.qtwmpx(vsctes).lrivjy;
                }

                return vsctet;
            }
        }

        public static iodgov nvkogk(iodgra writer, float[] domain, float[] range, float[] c0, float[] c1, float exponent)
        {
            iodgov function = new iodgov(writer);
            function.vsctes = new iodgok();
            function.vsctes.rrvgvv(iodgph.sgokso, new iodgpk(iodiil.agynah(11)));
            function.vsctes.rrvgvv(iodgph.sgokpp, new iodgnr(domain));
            // range, c0 and c1 are optional and are added only when non-null, while domain and
            // exponent are always stored.
            if (range != null)
            {
                function.vsctes.rrvgvv(iodgph.sgolak, new iodgnr(range));
            }

            if (c0 != null)
            {
                function.vsctes.rrvgvv(iodgph.sgokmf, new iodgnr(c0));
            }

            if (c1 != null)
            {
                function.vsctes.rrvgvv(iodgph.sgokmg, new iodgnr(c1));
            }

            function.vsctes.rrvgvv(iodgph.sgokwp, new iodgpk(exponent));
            return function;
        }

        public static iodgov nvkogm(iodgra writer, float[] domain, float[] range, string postscript)
        {
            // Each char is cast to byte, which keeps only its low eight bits.
            byte[] bytes = new byte[postscript.Length];
            for (int index = iodiil.agynah(1); index < bytes.Length;)
            {
                byte[] target = bytes;
                int position = index;
                byte value = (byte)postscript[index];
                target[position] = value;
                index += iodiil.agynah(0);
            }

            // Here the entry set is an iodgqr built from the bytes. hbbebg is called with the
            // writer's fuaiqi before the entries are added.
            iodgov function = new iodgov(writer)
            {
                vsctes = new iodgqr(bytes),
            };
            ((iodgqr)function.vsctes).hbbebg(writer.fuaiqi);
            function.vsctes.rrvgvv(iodgph.sgokso, new iodgpk(iodiil.agynah(8)));
            function.vsctes.rrvgvv(iodgph.sgokpp, new iodgnr(domain));
            // Unlike nvkogk, range is stored unconditionally, even when it is null.
            function.vsctes.rrvgvv(iodgph.sgolak, new iodgnr(range));
            return function;
        }
    }
}
