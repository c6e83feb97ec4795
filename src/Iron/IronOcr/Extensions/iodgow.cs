/*
 * Holds an iodgok entry set whose write-only properties each turn a plain value into an entry.
 * Bools become iodgns.sgokfs or iodgns.sgokfr, floats are wrapped in iodgpk, an int becomes a
 * zero-or-nonzero flag, and an iodgph is stored as given. Because there are no getters, values can
 * only be set, never read back through these properties. A static constructor builds thirteen
 * readonly iodgph values from iodiio.agynar results once, before the class is first used.
 */
using System.Drawing.Imaging;
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    internal sealed class iodgow : iodgok
    {
        public static readonly iodgph sgokip;

        public static readonly iodgph sgokiq;

        public static readonly iodgph sgokir;

        public static readonly iodgph sgokis;

        public static readonly iodgph sgokit;

        public static readonly iodgph sgokiu;

        public static readonly iodgph sgokiv;

        public static readonly iodgph sgokiw;

        public static readonly iodgph sgokix;

        public static readonly iodgph sgokiy;

        public static readonly iodgph sgokiz;

        public static readonly iodgph sgokja;

        public static readonly iodgph sgokjb;

        /// <summary>
        /// true maps to sgokfs and false to sgokfr, and the other bool setters follow the same
        /// pattern.
        /// </summary>
        public bool fqnvre
        {
            set
            {
                rrvgvv(iodgph.sgokkj, ((value ? 1 : 0) != 0 ? iodgns.sgokfs : iodgns.sgokfr));
            }
        }

        public iodgph fqnvrf
        {
            set
            {
                // The iodgph is stored directly, without wrapping.
                rrvgvv(iodgph.sgoklx, value);
            }
        }

        public float fqnvrg
        {
            set
            {
                // The float is wrapped in iodgpk before storing, as in fqnvrk.
                rrvgvv(iodgph.sgokmi, new iodgpk(value));
            }
        }

        public int fqnvrh
        {
            set
            {
                iodgph key = iodgph.sgokyd;
                int isZero;
                // Only zero versus nonzero matters. Zero stores iodgpk(agynah(1)) and any other
                // value stores iodgpk(agynah(0)), so for example 5 and -3 produce the same entry.
                if (value != 0)
                {
                    isZero = 0;
                }
                else
                {
                    isZero = 1;
                }

                rrvgvv(key, new iodgpk(((isZero) != 0 ? (iodiil.agynah(1)) : (iodiil.agynah(0)))));
            }
        }

        public bool fqnvri
        {
            set
            {
                rrvgvv(iodgph.sgokya, ((value ? 1 : 0) != 0 ? iodgns.sgokfs : iodgns.sgokfr));
            }
        }

        public bool fqnvrj
        {
            set
            {
                rrvgvv(iodgph.sgokxz, ((value ? 1 : 0) != 0 ? iodgns.sgokfs : iodgns.sgokfr));
            }
        }

        public float fqnvrk
        {
            set
            {
                rrvgvv(iodgph.sgokmh, new iodgpk(value));
            }
        }

        public bool fqnvrl
        {
            set
            {
                rrvgvv(iodgph.sgolej, ((value ? 1 : 0) != 0 ? iodgns.sgokfs : iodgns.sgokfr));
            }
        }

        public iodgow()
        {
        }

        /// <summary>
        /// This runs once before the class is first used, and the fields it fills are readonly, so
        /// they can't be reassigned afterwards.
        /// </summary>
        static iodgow()
        {
            sgokip = new iodgph(iodiio.agynar("", 57424));
            sgokiq = new iodgph(iodiio.agynar("", 62801));
            sgokir = new iodgph(iodiio.agynar("", 59509));
            sgokis = new iodgph(iodiio.agynar("", 59203));
            sgokit = new iodgph(iodiio.agynar("", 63300));
            sgokiu = new iodgph(iodiio.agynar("", 62367));
            sgokiv = new iodgph(iodiio.agynar("", 61361));
            sgokiw = new iodgph(iodiio.agynar("", 63563));
            sgokix = new iodgph(iodiio.agynar("", 61552));
            sgokiy = new iodgph(iodiio.agynar("", 60829));
            sgokiz = new iodgph(iodiio.agynar("", 59731));
            sgokja = new iodgph(iodiio.agynar("", 58453));
            sgokjb = new iodgph(iodiio.agynar("", 61135));
        }
    }
}
