/*
 * Copies optional style settings onto an element as key/value calls, or removes them again. There
 * are seven style types, and each has its own WriteAttributes and RemoveAttributes overload; the
 * compiler picks the overload from the style argument's type. Each overload tests every field it
 * reads for presence: non-null, HasValue, true, or a string length check. Only a present field
 * leads to one element.xyrfya call (key from iodiio.agynar, value as text) or one element.xyrfwr
 * call (key only). Unset fields leave the element untouched. The class holds no fields, so each
 * call depends only on its two arguments.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed class StyleAttributeWriter
    {
        /// <summary>
        /// Each of the three reference fields is written only when non-null, using its own
        /// ToString(). With all three set, xyrfya is called three times in field order; with none
        /// set, nothing is called.
        /// </summary>
        public static void WriteAttributes(iodhjo<byte> element, iodhmi<byte> style)
        {
            if (style.ucqgjt != null)
            {
                element.xyrfya(iodiio.agynar("", 59719), style.ucqgjt.ToString());
            }
            if (style.ucqgju != null)
            {
                element.xyrfya(iodiio.agynar("", 59175), style.ucqgju.ToString());
            }
            if (style.ucqgjv != null)
            {
                element.xyrfya(iodiio.agynar("", 60047), style.ucqgjv.ToString());
            }
        }

        /// <summary>
        /// Uses the same non-null tests as the matching write overload, calling xyrfwr once per set
        /// field; its agynar arguments are separate literals from those used when writing.
        /// </summary>
        public static void RemoveAttributes(iodhjo<byte> element, iodhmi<byte> style)
        {
            if (style.ucqgjt != null)
            {
                element.xyrfwr(iodiio.agynar("", 59843));
            }
            if (style.ucqgju != null)
            {
                element.xyrfwr(iodiio.agynar("", 57594));
            }
            if (style.ucqgjv != null)
            {
                element.xyrfwr(iodiio.agynar("", 62893));
            }
        }

        public static void WriteAttributes(iodhjo<byte> element, iodhmj style)
        {
            System.Nullable<double> value;
            if (style.hcjqav.HasValue)
            {
                // The nullable is copied into value before .Value is read, and the double is
                // formatted with the invariant culture so the text never follows the thread's
                // culture: 1.5 becomes "1.5" even where the current culture would give "1,5".
                value = style.hcjqav;
                element.xyrfya(iodiio.agynar("", 58275), value.Value.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public static void RemoveAttributes(iodhjo<byte> element, iodhmj style)
        {
            if (style.hcjqav.HasValue)
            {
                element.xyrfwr(iodiio.agynar("", 61206));
            }
        }

        /// <summary>
        /// Nine fields are checked here; eight are nullable values formatted with their plain
        /// ToString(), with no culture argument, unlike the double overloads.
        /// </summary>
        public static void WriteAttributes(iodhjo<byte> element, iodhmk style)
        {
            System.Nullable<iodhnp> value;
            if (style.nxltxo.HasValue)
            {
                value = style.nxltxo;
                element.xyrfya(iodiio.agynar("", 57997), value.Value.ToString());
            }
            if (style.nxltxp.HasValue)
            {
                value = style.nxltxp;
                element.xyrfya(iodiio.agynar("", 60012), value.Value.ToString());
            }
            if (style.nxltxq.HasValue)
            {
                value = style.nxltxq;
                element.xyrfya(iodiio.agynar("", 63161), value.Value.ToString());
            }
            if (style.nxltxs.HasValue)
            {
                value = style.nxltxs;
                element.xyrfya(iodiio.agynar("", 62158), value.Value.ToString());
            }
            if (style.nxltxt.HasValue)
            {
                value = style.nxltxt;
                element.xyrfya(iodiio.agynar("", 57802), value.Value.ToString());
            }
            if (style.nxltxu.HasValue)
            {
                value = style.nxltxu;
                element.xyrfya(iodiio.agynar("", 62184), value.Value.ToString());
            }
            // nxltxv is a bool passed as is, and only when true, so a false value is treated
            // exactly like an unset one and produces no call.
            if (style.nxltxv)
            {
                element.xyrfya(iodiio.agynar("", 60260), style.nxltxv);
            }
            if (style.nxltxw.HasValue)
            {
                value = style.nxltxw;
                element.xyrfya(iodiio.agynar("", 62971), value.Value.ToString());
            }
            // HasValue != false is the same test as HasValue.
            if (style.nxltxx.HasValue != false)
            {
                value = style.nxltxx;
                element.xyrfya(iodiio.agynar("", 60646), value.Value.ToString());
            }
        }

        /// <summary>
        /// Repeats the nine presence tests of the write overload, including the true-only test for
        /// nxltxv, so a style whose nxltxv is false removes nothing for that field.
        /// </summary>
        public static void RemoveAttributes(iodhjo<byte> element, iodhmk style)
        {
            if (style.nxltxo.HasValue)
            {
                element.xyrfwr(iodiio.agynar("", 63196));
            }
            if (style.nxltxp.HasValue)
            {
                element.xyrfwr(iodiio.agynar("", 62501));
            }
            if (style.nxltxq.HasValue)
            {
                element.xyrfwr(iodiio.agynar("", 62691));
            }
            if (style.nxltxs.HasValue)
            {
                element.xyrfwr(iodiio.agynar("", 61994));
            }
            if (style.nxltxt.HasValue)
            {
                element.xyrfwr(iodiio.agynar("", 58868));
            }
            if (style.nxltxu.HasValue)
            {
                element.xyrfwr(iodiio.agynar("", 58709));
            }
            if (style.nxltxv)
            {
                element.xyrfwr(iodiio.agynar("", 61081));
            }
            if (style.nxltxw.HasValue)
            {
                element.xyrfwr(iodiio.agynar("", 62048));
            }
            if (style.nxltxx.HasValue != false)
            {
                element.xyrfwr(iodiio.agynar("", 59070));
            }
        }

        public static void WriteAttributes(iodhjo<byte> element, iodhml style)
        {
            // Only true leads to a call, and that call passes the bool itself rather than its
            // text.
            if (style.pfhfxu)
            {
                element.xyrfya(iodiio.agynar("", 58952), style.pfhfxu);
            }
        }

        public static void RemoveAttributes(iodhjo<byte> element, iodhml style)
        {
            if (style.pfhfxu)
            {
                element.xyrfwr(iodiio.agynar("", 63363));
            }
        }

        public static void WriteAttributes(iodhjo<byte> element, iodhmm style)
        {
            System.Nullable<double> value;
            // This double is formatted with the invariant culture, while ynplvz, a reference,
            // below uses its own ToString().
            if (style.ynplvy.HasValue)
            {
                value = style.ynplvy;
                element.xyrfya(iodiio.agynar("", 63116), value.Value.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            }
            if (style.ynplvz != null)
            {
                element.xyrfya(iodiio.agynar("", 61424), style.ynplvz.ToString());
            }
        }

        public static void RemoveAttributes(iodhjo<byte> element, iodhmm style)
        {
            if (style.ynplvy.HasValue != false)
            {
                element.xyrfwr(iodiio.agynar("", 63395));
            }
            if (style.ynplvz != null)
            {
                element.xyrfwr(iodiio.agynar("", 57679));
            }
        }

        public static void WriteAttributes(iodhjo<byte> element, iodhmn style)
        {
            if (style.qgmnrr != null)
            {
                // The string is written only when non-null and longer than the threshold returned
                // by iodiil.agynah(1); it is passed directly with no ToString() call.
                if (style.qgmnrr.Length > iodiil.agynah(1))
                {
                    element.xyrfya(iodiio.agynar("", 61326), style.qgmnrr);
                }
            }
        }

        public static void RemoveAttributes(iodhjo<byte> element, iodhmn style)
        {
            // Removal uses string.IsNullOrEmpty, so a null or empty string leads to no call; this
            // differs from the length threshold used when writing.
            if (string.IsNullOrEmpty(style.qgmnrr) == false)
            {
                element.xyrfwr(iodiio.agynar("", 58651));
            }
        }

        public static void WriteAttributes(iodhjo<byte> element, iodhmr style)
        {
            if (style.lplsnc.HasValue)
            {
                // Nullable<T>.ToString() on a value whose HasValue is true returns the wrapped
                // value's text, so no local copy is needed here as in the other overloads.
                element.xyrfya(iodiio.agynar("", 62511), style.lplsnc.ToString());
            }
            if (style.lplsnd != null)
            {
                element.xyrfya(iodiio.agynar("", 61101), style.lplsnd.ToString());
            }
        }

        public static void RemoveAttributes(iodhjo<byte> element, iodhmr style)
        {
            if (style.lplsnc.HasValue != false)
            {
                element.xyrfwr(iodiio.agynar("", 63158));
            }
            if (style.lplsnd != null)
            {
                element.xyrfwr(iodiio.agynar("", 58683));
            }
        }
    }

}
