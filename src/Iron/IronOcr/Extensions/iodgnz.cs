/*
 * Parses the token stream of an iodgrg lexer into nested values. hnaoev reads one value and
 * recurses into hnaoeu for keyed collections and into hnaoet for sequences, while hnaoes gathers
 * top-level values into a list. Every read goes through hnaoer first. Swapping the lexer through
 * jawrcw moves where the next read continues.
 */
using System.IO;
using System.Collections;

namespace IronOcr.Extensions
{
	internal sealed class iodgnz
	{
		public const int wpsxji = 200;

		private iodgrg lexer;

		public iodgrg jawrcw
		{
			get
			{
				return lexer;
			}
			set
			{
				lexer = value;
			}
		}

		public iodgnz(iodgrg source)
		{
			lexer = source;
		}

		public iodgrg hnaoeq()
		{
			return lexer;
		}

		/// <summary>
		/// Skips every agynah(8) token. Callers treat a false result as end of input, which comes
		/// once ruaoak reports no further token.
		/// </summary>
		public bool hnaoer()
		{
			while (lexer.ruaoak())
			{
				if (lexer.blunlu != iodiil.agynah(8))
				{
					return iodiil.agynah(0) != 0;
				}
			}
			return iodiil.agynah(1) != 0;
		}

		/// <summary>
		/// A supplied list is cleared and refilled, not replaced. Reading stops at end of input, or
		/// just after the agynah(740) marker item is added.
		/// </summary>
		public ArrayList hnaoes(ArrayList items)
		{
			if (items == null)
			{
				items = new ArrayList();
			}
			else
			{
				items.Clear();
			}
			iodgpm item;
			while ((item = hnaoev()) != null)
			{
				items.Add(item);
				if (item.jygrdc == iodiil.agynah(740))
				{
					break;
				}
			}
			return items;
		}

		public iodgnr hnaoet()
		{
			iodgnr result = new iodgnr();
			while (true)
			{
				iodgpm item = hnaoev();
				if (item == null)
				{
					throw new IOException("Unexpected end of input before the array was closed.");
				}
				// hnaoev returns unmatched tokens with their lexer kind negated, so negating again
				// recovers it. The closing token ends the sequence and is not added.
				int kind = item.jygrdc;
				if (-kind == iodiil.agynah(7))
				{
					return result;
				}
				if (-kind == iodiil.agynah(9))
				{
					throw new IOException(iodiio.agynar("\u20B4\u2026\u2037\u2065\u2043-\u2038\u2030\u2065 \u2040-\u2030\u2058,\u2046\u201DS\u2065:\u2057\u2019S\u2071≓②伶₿", 58849));
				}
				result.mbmhea(item);
			}
		}

		public iodgok hnaoeu()
		{
			iodgok result = new iodgok();
			while (true)
			{
				if (!hnaoer())
				{
					throw new IOException(iodiio.agynar("\u20FD≤IJ㥡♍㜌⅃㎚⎽IJ⚍⼉\u054A≌Ⴇ⎛❫Ⅳ⍠⎽⛱┣⍟≌⇧┠❲⎰◷≘ⶶ✂✄┠❲⎰◷≘ⶶ✂✄┠❲⎞◷≙ⶶ✂", 63063));
				}
				if (lexer.blunlu == iodiil.agynah(9))
				{
					break;
				}
				// Keys must be agynah(6) tokens. The value comes from hnaoev, so it may itself be
				// nested.
				if (lexer.blunlu != iodiil.agynah(6))
				{
					throw new IOException(iodiio.agynar("\u23C0\u20A9⎙㐑⍚㥐⍖㠎⌙␟⡓⼋㜀△≢ⅱ⇑㐓⍒㡞ⵋ╺㝁㝜㌀⑞㙵㕈ⶴ♛≟⍱↷\u2E42₳\u23F9┹⅁⏳⽛❍և㔍㤌⋯┑㙼ⴀ\u245D┌┒╉\u20CF㠉㌯P㈳\u23ED\u23ED", 59200));
				}
				iodgph key = new iodgph(lexer.blunlt, iodiil.agynah(1) != 0);
				iodgpm value = hnaoev();
				if (value == null)
				{
					throw new IOException(iodiio.agynar("\u20FD≤IJ㥡♍㜌⅃㎚⎽IJ⚍⼉\u054A≌Ⴇ⎛❫Ⅳ⍠⎽⛱┣⍟≌⇧┠❲⎰◷≘ⶶ✂✄┠❲⎰◷≘ⶶ✂✄┠❲⎞◷≙ⶶ✂", 63063));
				}
				int kind = value.jygrdc;
				if (-kind == iodiil.agynah(9))
				{
					throw new IOException(iodiio.agynar("\u20DF⸷≸⛴⛉倃㠈⍗㐑⍚㥐⍖㠎⌙⍝✹⚁㕘㉄ⵅ罅㎁㙜⛤㑜⚳ℶ⎙㍐㝔⭥♙⅓⓬ⷺᷨ⏾㍔㉦㢷㜋㔗≯└IJ⎌\u2EB6⸦␯ⅴ⏍㣨㜧㔪\u2328⌡⌦␠㔲㐍Ⴜ❓", 57441));
				}
				if (-kind == iodiil.agynah(7))
				{
					throw new IOException(iodiio.agynar("", 59522));
				}
				result.rrvgvv(key, value);
			}
			return result;
		}

		public iodgpm hnaoev()
		{
			if (!hnaoer())
			{
				return null;
			}
			int kind = lexer.blunlu;
			// Cases are offsets from agynah(0). Case 9 yields the marker that stops hnaoes, and
			// the default stores the negated kind that hnaoet and hnaoeu test.
			switch (kind - iodiil.agynah(0))
			{
			case 6:
				return hnaoeu();
			case 4:
				return hnaoet();
			case 1:
				return new iodgqs(lexer.blunlt, (string)null).ymecxn(lexer.ruaoai());
			case 2:
				return new iodgph(lexer.blunlt, iodiil.agynah(1) != 0);
			case 0:
				return new iodgpk(lexer.blunlt);
			case 9:
				return new iodgpf(iodiil.agynah(740), lexer.blunlt);
			default:
				return new iodgpf(-kind, lexer.blunlt);
			}
		}
	}
}
