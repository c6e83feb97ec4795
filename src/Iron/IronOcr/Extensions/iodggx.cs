/*
 * Translates single characters through a fixed table, and uses it to build formatted text pieces
 * and to find the first translatable character in a string. jylwod holds the table and returns a
 * sentinel for anything outside it. jylwoc and jylwoe both treat that sentinel as meaning no
 * mapping, so changing the default value changes their behaviour too.
 */
using IronOcr.Extensions;
namespace IronOcr.Extensions
{
	internal static class iodggx
	{
		public static iodgfh jylwoc(char ch, iodgfn format)
		{
			char mapped = jylwod(ch);
			// An unmapped character is kept as it is, and the caller's format object is reused
			// unchanged.
			if (mapped == iodiil.agynah(44))
			{
				return new iodgfh(ch.ToString(), format);
			}
			// A mapped character gets a new format whose first argument is replaced, while yyaqtx,
			// yyaqtu and yyaqtv are carried over from the caller's format.
			iodgfn mappedFormat = new iodgfn(iodiil.agynah(6), format.yyaqtx, format.yyaqtu, format.yyaqtv);
			return new iodgfh(mapped.ToString(), mappedFormat);
		}

		public static char jylwod(char ch)
		{
			// Offsets are taken from a base code point. A character below the base gives a
			// negative offset and falls to the default, as do offsets 17 and 25 to 31, which have
			// no case.
			switch (ch - iodiil.agynah(2859))
			{
			case 0:
				return (char)iodiil.agynah(145);
			case 1:
				return (char)iodiil.agynah(22);
			case 2:
				return (char)iodiil.agynah(188);
			case 3:
				return (char)iodiil.agynah(173);
			case 4:
				return (char)iodiil.agynah(1644);
			case 5:
				return (char)iodiil.agynah(56);
			case 6:
				return (char)iodiil.agynah(167);
			case 7:
				return (char)iodiil.agynah(193);
			case 8:
				return (char)iodiil.agynah(190);
			case 9:
				return (char)iodiil.agynah(162);
			case 10:
				return (char)iodiil.agynah(171);
			case 11:
				return (char)iodiil.agynah(179);
			case 12:
				return (char)iodiil.agynah(178);
			case 13:
				return (char)iodiil.agynah(27);
			case 14:
				return (char)iodiil.agynah(218);
			case 15:
				return (char)iodiil.agynah(219);
			case 16:
				return (char)iodiil.agynah(185);
			case 18:
				return (char)iodiil.agynah(172);
			case 19:
				return (char)iodiil.agynah(24);
			case 20:
				return (char)iodiil.agynah(180);
			case 21:
				return (char)iodiil.agynah(170);
			case 22:
				return (char)iodiil.agynah(163);
			case 23:
				return (char)iodiil.agynah(183);
			case 24:
				return (char)iodiil.agynah(181);
			case 32:
				return (char)iodiil.agynah(226);
			case 33:
				return (char)iodiil.agynah(220);
			case 34:
				return (char)iodiil.agynah(225);
			case 35:
				return (char)iodiil.agynah(49);
			case 36:
				return (char)iodiil.agynah(28);
			case 37:
				return (char)iodiil.agynah(240);
			case 38:
				return (char)iodiil.agynah(16);
			case 39:
				return (char)iodiil.agynah(164);
			case 40:
				return (char)iodiil.agynah(197);
			case 41:
				return (char)iodiil.agynah(208);
			case 42:
				return (char)iodiil.agynah(230);
			case 43:
				return (char)iodiil.agynah(212);
			case 44:
				return (char)iodiil.agynah(210);
			case 45:
				return (char)iodiil.agynah(150);
			case 46:
				return (char)iodiil.agynah(211);
			case 47:
				return (char)iodiil.agynah(165);
			case 48:
				return (char)iodiil.agynah(187);
			case 49:
				return (char)iodiil.agynah(182);
			case 50:
				return (char)iodiil.agynah(213);
			case 51:
				return (char)iodiil.agynah(308);
			case 52:
				return (char)iodiil.agynah(169);
			case 53:
				return (char)iodiil.agynah(222);
			case 54:
				return (char)iodiil.agynah(196);
			case 55:
				return (char)iodiil.agynah(151);
			case 56:
				return (char)iodiil.agynah(168);
			default:
				return (char)iodiil.agynah(44);
			}
		}

		public static int jylwoe(string text)
		{
			int length = text.Length;
			// Scanning begins at the index and uses the step given by these constants, not at
			// zero. A null text throws at Length before the loop starts.
			for (int index = iodiil.agynah(1); index < length; index += iodiil.agynah(0))
			{
				if (jylwod(text[index]) != iodiil.agynah(44))
				{
					return index;
				}
			}
			// -1 means that no character from the start index onward is in jylwod's table.
			return -1;
		}
	}
}
