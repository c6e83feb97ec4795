/*
 * Builds a read-only lookup once, when the type is first used, that maps ten keys to integer
 * indexes, and answers queries against it through the key taken from a setting's yqjxtl member.
 * GetIndex returns the mapped value, and IsKnown tests whether the key is present.
 */
using System;
using System.Collections;
using System.Linq;

namespace IronOcr.Extensions
{
    internal sealed class TesseractUtil
    {
        public const int Offset0 = 188;
        /// <summary>
        /// Offset1 through Offset9 are 256 apart, for example 12748 + 256 = 13004.
        /// </summary>
        public const int Offset1 = 12748;
        public const int Offset2 = 13004;
        public const int Offset3 = 13260;
        public const int Offset4 = 13516;
        public const int Offset5 = 13772;
        public const int Offset6 = 14028;
        public const int Offset7 = 14284;
        public const int Offset8 = 14540;
        public const int Offset9 = 14796;
        public const int Offset10 = 16588;
        /// <summary>
        /// Inserts ten entries into the map returned by iodddh.yadixw and passes it through
        /// ioddfc.ovrvax before it is stored.
        /// </summary>
        private static IDictionary CreateMap()
        {
            IDictionary a = iodddh.yadixw();
            a.Add((object)iodiio.agynar("\b\t\v\r\u0003", 62889), (object)iodiil.agynah(2638));
            a.Add((object)iodiio.agynar("\u000f\u001c\u001e\u0001 ", 63469), (object)iodiil.agynah(2639));
            a.Add((object)iodiio.agynar("!\"✶⚘⚾", 59170), (object)iodiil.agynah(2640));
            a.Add((object)iodiio.agynar("$%&'#", 63716), (object)iodiil.agynah(2641));
            a.Add((object)iodiio.agynar("()*+,", 58410), (object)iodiil.agynah(2642));
            a.Add((object)iodiio.agynar("012.⟲", 61038), (object)iodiil.agynah(2643));
            a.Add((object)iodiio.agynar("45678", 59460), (object)iodiil.agynah(2644));
            a.Add((object)iodiio.agynar("9:;<=", 59664), (object)iodiil.agynah(2645));
            a.Add((object)iodiio.agynar(">?@AB", 59782), (object)iodiil.agynah(2646));
            a.Add((object)iodiio.agynar("CDEFG", 60592), (object)iodiil.agynah(2647));
            return ioddfc.ovrvax(a);
        }
        public static int GetIndex(ioddrh setting)
        {
            // The stored value is unboxed straight to int, so each entry's value must be a boxed
            // int.
            return (int)Map[(object)setting.yqjxtl];
        }
        public static bool IsKnown(ioddrh setting)
        {
            // Contains gives 1 or 0, and the result is true only when that number equals
            // iodiil.agynah(1).
            return (Map.Contains((object)setting.yqjxtl) ? 1 : 0) == iodiil.agynah(1);
        }
        /// <summary>
        /// The static initializer fills this field before any of the class's methods can read it.
        /// </summary>
        private static readonly IDictionary Map = CreateMap();
    }
}
