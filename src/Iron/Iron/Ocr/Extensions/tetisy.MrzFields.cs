/*
 * Sets up the shared static tables of tetisy and reads fixed-position fields out of the two
 * character rows held in combuj.gfbqrc. The static constructor builds a combuh, four Regex
 * objects, a string table and a pair of character maps, the second of which reverses the first.
 * Each gsuwx* reader takes the combuj by ref, reads row ahrtge(0) or row ahrtge(1) at fixed
 * offsets, and checks the row length before indexing, returning an empty string or a default
 * Gender when the row is too short. The nested structs hold a word (text, rectangle, confidence,
 * index) and a line (text plus its words), and combug maps OcrLanguage values to strings with a
 * fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using IronOcr;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions;

internal partial class tetisy
{
	/// <summary>
	/// Runs once, before tetisy is first used. dbuitx is stored before gsuwwv is called for dbuity,
	/// so gsuwwv can already read the table. An invalid Regex pattern or a repeated Dictionary key
	/// throws here, which surfaces as a TypeInitializationException and leaves the type unusable
	/// for the rest of the process.
	/// </summary>
	static tetisy()
	{
		dbuits = new combuh();
		// This pattern and the next two share the option flags ahrtge(13), while dbuitw uses
		// ahrtge(33). Each pattern is parsed once here and reused on every later match.
		dbuitt = new Regex(tetjmi.ahrtgb(49273), (RegexOptions)tetjmj.ahrtge(13));
		dbuitu = new Regex(tetjmi.ahrtgb(49190), (RegexOptions)tetjmj.ahrtge(13));
		dbuitv = new Regex(tetjmi.ahrtgb(49353), (RegexOptions)tetjmj.ahrtge(13));
		dbuitw = new Regex(tetjmi.ahrtgb(49387), (RegexOptions)tetjmj.ahrtge(33));
		// The array has ahrtge(50) slots, and any slot not assigned below stays null, so code
		// reading dbuitx must expect null entries. Two indices come from the fields dbuitq and
		// dbuitb as they stand when this runs, and if two indices are equal the later assignment
		// wins.
		string[] entries = new string[tetjmj.ahrtge(50)];
		entries[tetjmj.ahrtge(0)] = tetjmi.ahrtgb(57158);
		entries[tetjmj.ahrtge(1)] = tetjmi.ahrtgb(57172);
		entries[tetjmj.ahrtge(4)] = tetjmi.ahrtgb(57176);
		entries[tetjmj.ahrtge(6)] = tetjmi.ahrtgb(57187);
		entries[tetjmj.ahrtge(8)] = tetjmi.ahrtgb(57214);
		entries[tetjmj.ahrtge(14)] = tetjmi.ahrtgb(57098);
		entries[tetjmj.ahrtge(12)] = tetjmi.ahrtgb(57126);
		entries[tetjmj.ahrtge(27)] = tetjmi.ahrtgb(57139);
		entries[tetjmj.ahrtge(13)] = tetjmi.ahrtgb(57293);
		entries[tetjmj.ahrtge(33)] = tetjmi.ahrtgb(57305);
		entries[tetjmj.ahrtge(34)] = tetjmi.ahrtgb(57322);
		entries[tetjmj.ahrtge(35)] = tetjmi.ahrtgb(57338);
		entries[tetjmj.ahrtge(36)] = tetjmi.ahrtgb(57227);
		entries[tetjmj.ahrtge(37)] = tetjmi.ahrtgb(57243);
		entries[tetjmj.ahrtge(38)] = tetjmi.ahrtgb(57269);
		entries[tetjmj.ahrtge(39)] = tetjmi.ahrtgb(57274);
		entries[tetjmj.ahrtge(40)] = tetjmi.ahrtgb(56911);
		entries[tetjmj.ahrtge(30)] = tetjmi.ahrtgb(56926);
		entries[tetjmj.ahrtge(41)] = tetjmi.ahrtgb(56942);
		entries[tetjmj.ahrtge(dbuitq)] = tetjmi.ahrtgb(56956);
		entries[tetjmj.ahrtge(32)] = tetjmi.ahrtgb(56845);
		entries[tetjmj.ahrtge(dbuitb)] = tetjmi.ahrtgb(56861);
		entries[tetjmj.ahrtge(45)] = tetjmi.ahrtgb(56877);
		entries[tetjmj.ahrtge(46)] = tetjmi.ahrtgb(56888);
		entries[tetjmj.ahrtge(47)] = tetjmi.ahrtgb(57026);
		entries[tetjmj.ahrtge(43)] = tetjmi.ahrtgb(57044);
		entries[tetjmj.ahrtge(49)] = tetjmi.ahrtgb(57049);
		dbuitx = entries;
		dbuity = gsuwwv();
		// Built with Add, so two equal keys would throw during type initialisation. dbuiua below
		// maps in the opposite direction.
		dbuitz = new Dictionary<char, char>
		{
			{
				(char)tetjmj.ahrtge(128),
				(char)tetjmj.ahrtge(94)
			},
			{
				(char)tetjmj.ahrtge(129),
				(char)tetjmj.ahrtge(54)
			},
			{
				(char)tetjmj.ahrtge(130),
				(char)tetjmj.ahrtge(19)
			},
			{
				(char)tetjmj.ahrtge(131),
				(char)tetjmj.ahrtge(86)
			},
			{
				(char)tetjmj.ahrtge(132),
				(char)tetjmj.ahrtge(82)
			},
			{
				(char)tetjmj.ahrtge(133),
				(char)tetjmj.ahrtge(98)
			},
			{
				(char)tetjmj.ahrtge(134),
				(char)tetjmj.ahrtge(dbuitc)
			},
			{
				(char)tetjmj.ahrtge(135),
				(char)tetjmj.ahrtge(99)
			},
			{
				(char)tetjmj.ahrtge(136),
				(char)tetjmj.ahrtge(83)
			},
			{
				(char)tetjmj.ahrtge(81),
				(char)tetjmj.ahrtge(95)
			}
		};
		// Every value of dbuitz maps back to its key, plus one extra key, ahrtge(96), that also
		// maps to ahrtge(128). A round trip through dbuiua and then dbuitz therefore turns
		// ahrtge(96) into ahrtge(94), while every other key comes back unchanged.
		dbuiua = new Dictionary<char, char>
		{
			{
				(char)tetjmj.ahrtge(94),
				(char)tetjmj.ahrtge(128)
			},
			{
				(char)tetjmj.ahrtge(96),
				(char)tetjmj.ahrtge(128)
			},
			{
				(char)tetjmj.ahrtge(54),
				(char)tetjmj.ahrtge(129)
			},
			{
				(char)tetjmj.ahrtge(19),
				(char)tetjmj.ahrtge(130)
			},
			{
				(char)tetjmj.ahrtge(86),
				(char)tetjmj.ahrtge(131)
			},
			{
				(char)tetjmj.ahrtge(82),
				(char)tetjmj.ahrtge(132)
			},
			{
				(char)tetjmj.ahrtge(98),
				(char)tetjmj.ahrtge(133)
			},
			{
				(char)tetjmj.ahrtge(dbuitc),
				(char)tetjmj.ahrtge(134)
			},
			{
				(char)tetjmj.ahrtge(99),
				(char)tetjmj.ahrtge(135)
			},
			{
				(char)tetjmj.ahrtge(83),
				(char)tetjmj.ahrtge(136)
			},
			{
				(char)tetjmj.ahrtge(95),
				(char)tetjmj.ahrtge(81)
			}
		};
	}

	/// <summary>
	/// Returns the first character of row ahrtge(0), plus the second when it exists and is not the
	/// ahrtge(78) character, or an empty string for an empty row. A row whose second character is
	/// ahrtge(78) yields a single character.
	/// </summary>
	private static string gsuwxf(ref combuj mrz)
	{
		if (mrz.gfbqrc[tetjmj.ahrtge(0)].Length <= tetjmj.ahrtge(0))
		{
			return "";
		}
		StringBuilder stringBuilder = new StringBuilder(tetjmj.ahrtge(4));
		stringBuilder.Append(mrz.gfbqrc[tetjmj.ahrtge(0)][tetjmj.ahrtge(0)]);
		// The length test keeps the second read inside the row when the row holds a single
		// character.
		if (mrz.gfbqrc[tetjmj.ahrtge(0)].Length > tetjmj.ahrtge(1) && mrz.gfbqrc[tetjmj.ahrtge(0)][tetjmj.ahrtge(1)] != tetjmj.ahrtge(78))
		{
			stringBuilder.Append(mrz.gfbqrc[tetjmj.ahrtge(0)][tetjmj.ahrtge(1)]);
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Collects row ahrtge(0) from offset ahrtge(14) until the first pair of consecutive ahrtge(78)
	/// characters. A lone ahrtge(78) is written as the character ahrtge(29), so it acts as a
	/// separator that is kept rather than a terminator.
	/// </summary>
	private static string gsuwxg(ref combuj mrz)
	{
		StringBuilder stringBuilder = new StringBuilder();
		bool separatorFound = (byte)tetjmj.ahrtge(0) != 0;
		// The loop looks at the pair (i, i+1), so it stops one short of the end. For example, with
		// a start of 5 and a row of length 10, i runs from 5 to 8, and index 9 is handled after
		// the loop.
		for (int i = tetjmj.ahrtge(14); i < mrz.gfbqrc[tetjmj.ahrtge(0)].Length - tetjmj.ahrtge(1); i += tetjmj.ahrtge(1))
		{
			if (mrz.gfbqrc[tetjmj.ahrtge(0)][i] != tetjmj.ahrtge(78) || mrz.gfbqrc[tetjmj.ahrtge(0)][i + tetjmj.ahrtge(1)] != tetjmj.ahrtge(78))
			{
				stringBuilder.Append((char)((mrz.gfbqrc[tetjmj.ahrtge(0)][i] == tetjmj.ahrtge(78)) ? tetjmj.ahrtge(29) : mrz.gfbqrc[tetjmj.ahrtge(0)][i]));
				continue;
			}
			separatorFound = (byte)tetjmj.ahrtge(1) != 0;
			break;
		}
		// When no terminating pair was met, the final character has not been read yet. It is added
		// unless it is ahrtge(78), which stays out instead of becoming ahrtge(29).
		if (!separatorFound && tetjmj.ahrtge(14) < mrz.gfbqrc[tetjmj.ahrtge(0)].Length)
		{
			char last = mrz.gfbqrc[tetjmj.ahrtge(0)][mrz.gfbqrc[tetjmj.ahrtge(0)].Length - tetjmj.ahrtge(1)];
			if (last != tetjmj.ahrtge(78))
			{
				stringBuilder.Append(last);
			}
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Same scan as gsuwxg, but it begins after the text already held in mrz.gfbqrd plus ahrtge(4)
	/// more positions. Its result therefore depends on gfbqrd being filled first.
	/// </summary>
	private static string gsuwxh(ref combuj mrz)
	{
		StringBuilder stringBuilder = new StringBuilder();
		// For example, a gfbqrd of length 3 moves the start 3 + ahrtge(4) places past ahrtge(14).
		// A start at or beyond the row end gives an empty result.
		int start = tetjmj.ahrtge(14) + mrz.gfbqrd.Length + tetjmj.ahrtge(4);
		bool separatorFound = (byte)tetjmj.ahrtge(0) != 0;
		for (int i = start; i < mrz.gfbqrc[tetjmj.ahrtge(0)].Length - tetjmj.ahrtge(1); i += tetjmj.ahrtge(1))
		{
			if (mrz.gfbqrc[tetjmj.ahrtge(0)][i] != tetjmj.ahrtge(78) || mrz.gfbqrc[tetjmj.ahrtge(0)][i + tetjmj.ahrtge(1)] != tetjmj.ahrtge(78))
			{
				stringBuilder.Append((char)((mrz.gfbqrc[tetjmj.ahrtge(0)][i] == tetjmj.ahrtge(78)) ? tetjmj.ahrtge(29) : mrz.gfbqrc[tetjmj.ahrtge(0)][i]));
				continue;
			}
			separatorFound = (byte)tetjmj.ahrtge(1) != 0;
			break;
		}
		if (!separatorFound && start < mrz.gfbqrc[tetjmj.ahrtge(0)].Length)
		{
			char last = mrz.gfbqrc[tetjmj.ahrtge(0)][mrz.gfbqrc[tetjmj.ahrtge(0)].Length - tetjmj.ahrtge(1)];
			if (last != tetjmj.ahrtge(78))
			{
				stringBuilder.Append(last);
			}
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Copies row ahrtge(1) from its beginning, stopping at the first ahrtge(78), at the end of the
	/// row, or after ahrtge(33) characters, whichever comes first. The result can be empty.
	/// </summary>
	private static string gsuwxi(ref combuj mrz)
	{
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = tetjmj.ahrtge(0); i < tetjmj.ahrtge(33); i += tetjmj.ahrtge(1))
		{
			if (mrz.gfbqrc[tetjmj.ahrtge(1)].Length <= i || mrz.gfbqrc[tetjmj.ahrtge(1)][i] == tetjmj.ahrtge(78))
			{
				break;
			}
			stringBuilder.Append(mrz.gfbqrc[tetjmj.ahrtge(1)][i]);
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Needs row ahrtge(1) to reach at least ahrtge(37) characters, then passes positions
	/// ahrtge(34) up to ahrtge(37) exclusive through gsuwxd. The capacity argument only sizes the
	/// builder and does not cap the output.
	/// </summary>
	private static string gsuwxj(ref combuj mrz)
	{
		if (mrz.gfbqrc[tetjmj.ahrtge(1)].Length < tetjmj.ahrtge(37))
		{
			return "";
		}
		StringBuilder stringBuilder = new StringBuilder(tetjmj.ahrtge(6));
		for (int i = tetjmj.ahrtge(34); i < tetjmj.ahrtge(37); i += tetjmj.ahrtge(1))
		{
			stringBuilder.Append(gsuwxd(mrz.gfbqrc[tetjmj.ahrtge(1)][i]));
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Reads the positions that follow gsuwxj's range, from ahrtge(37) up to ahrtge(dbuitq)
	/// exclusive, through gsuwxe. A row shorter than the end offset gives an empty string rather
	/// than a partial one.
	/// </summary>
	private static string gsuwxk(ref combuj mrz)
	{
		int end = tetjmj.ahrtge(dbuitq);
		if (mrz.gfbqrc[tetjmj.ahrtge(1)].Length < end)
		{
			return "";
		}
		StringBuilder stringBuilder = new StringBuilder(tetjmj.ahrtge(12));
		for (int i = tetjmj.ahrtge(37); i < end; i += tetjmj.ahrtge(1))
		{
			stringBuilder.Append(gsuwxe(mrz.gfbqrc[tetjmj.ahrtge(1)][i]));
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Like gsuwxk but over ahrtge(dbuitb) up to ahrtge(50) exclusive. The length test uses the end
	/// offset, so a row that is one character short returns an empty string.
	/// </summary>
	private static string gsuwxl(ref combuj mrz)
	{
		int end = tetjmj.ahrtge(50);
		if (mrz.gfbqrc[tetjmj.ahrtge(1)].Length < end)
		{
			return "";
		}
		StringBuilder stringBuilder = new StringBuilder(tetjmj.ahrtge(12));
		for (int i = tetjmj.ahrtge(dbuitb); i < end; i += tetjmj.ahrtge(1))
		{
			stringBuilder.Append(gsuwxe(mrz.gfbqrc[tetjmj.ahrtge(1)][i]));
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Maps a single character of row ahrtge(1) at ahrtge(32), upper-cased with the current
	/// culture, to a Gender. Only ahrtge(56) and ahrtge(87) lead to the non-default returns. Every
	/// other character, and a row too short to hold that position, falls to (Gender)ahrtge(0).
	/// </summary>
	private static Gender gsuwxm(ref combuj mrz)
	{
		if (mrz.gfbqrc[tetjmj.ahrtge(1)].Length <= tetjmj.ahrtge(32))
		{
			return (Gender)tetjmj.ahrtge(0);
		}
		char sex = char.ToUpper(mrz.gfbqrc[tetjmj.ahrtge(1)][tetjmj.ahrtge(32)]);
		if (sex > (uint)tetjmj.ahrtge(87))
		{
			if (sex == tetjmj.ahrtge(56))
			{
				return (Gender)tetjmj.ahrtge(1);
			}
			return (Gender)tetjmj.ahrtge(0);
		}
		if (sex != tetjmj.ahrtge(78) && sex == tetjmj.ahrtge(87))
		{
			return (Gender)tetjmj.ahrtge(4);
		}
		return (Gender)tetjmj.ahrtge(0);
	}

	/// <summary>
	/// Reads positions ahrtge(51) up to ahrtge(55) exclusive and drops every ahrtge(78). Unlike
	/// gsuwxg it removes them instead of replacing them, so the result can be shorter than the
	/// range.
	/// </summary>
	private static string gsuwxn(ref combuj mrz)
	{
		if (mrz.gfbqrc[tetjmj.ahrtge(1)].Length < tetjmj.ahrtge(55))
		{
			return "";
		}
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = tetjmj.ahrtge(51); i < tetjmj.ahrtge(55); i += tetjmj.ahrtge(1))
		{
			if (mrz.gfbqrc[tetjmj.ahrtge(1)][i] != tetjmj.ahrtge(78))
			{
				stringBuilder.Append(mrz.gfbqrc[tetjmj.ahrtge(1)][i]);
			}
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// A mutable value type for one word: text, rectangle, confidence and index. Setting a property
	/// on a copy taken from a list indexer does not change the stored element; the changed copy has
	/// to be written back.
	/// </summary>
	private struct combud : IEquatable<combud>
	{
		private string text;

		private Rectangle rectangle;

		private float confidence;

		private int index;

		public combud(string text, Rectangle rectangle, float confidence, int index)
		{
			this.text = text;
			this.rectangle = rectangle;
			this.confidence = confidence;
			this.index = index;
		}

		public string srlqbo
		{
			readonly get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		public Rectangle srlqbp
		{
			readonly get
			{
				return rectangle;
			}
			set
			{
				rectangle = value;
			}
		}

		public float srlqbq
		{
			readonly get
			{
				return confidence;
			}
			set
			{
				confidence = value;
			}
		}

		public int srlqbr
		{
			readonly get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		/// <summary>
		/// ujjvwu appends the four fields between the fixed leading and trailing pieces. Its true
		/// result adds the ahrtge(29) character before the closing one.
		/// </summary>
		public override readonly string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(tetjmi.ahrtgb(57070));
			stringBuilder.Append(tetjmi.ahrtgb(57073));
			if (ujjvwu(stringBuilder))
			{
				stringBuilder.Append((char)tetjmj.ahrtge(29));
			}
			stringBuilder.Append((char)tetjmj.ahrtge(150));
			return stringBuilder.ToString();
		}

		private readonly bool ujjvwu(StringBuilder work)
		{
			work.Append(tetjmi.ahrtgb(57085));
			work.Append(srlqbo);
			work.Append(tetjmi.ahrtgb(56607));
			work.Append(srlqbp);
			work.Append(tetjmi.ahrtgb(56626));
			// float.ToString uses the current culture, so the decimal separator in this text
			// varies by machine.
			work.Append(srlqbq.ToString());
			work.Append(tetjmi.ahrtgb(56777));
			work.Append(srlqbr.ToString());
			return tetjmj.ahrtge(1) != 0;
		}

		/// <summary>
		/// Defined as the negation of ==, so both operators stay consistent with Equals.
		/// </summary>
		public static bool operator !=(combud left, combud right)
		{
			return (left == right ? 1 : 0) == tetjmj.ahrtge(0);
		}

		public static bool operator ==(combud left, combud right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Folds the four field hashes, multiplying by ahrtge(3) at each step, so it uses the same
		/// fields that Equals compares.
		/// </summary>
		public override readonly int GetHashCode()
		{
			return ((EqualityComparer<string>.Default.GetHashCode(srlqbo) * tetjmj.ahrtge(3) + EqualityComparer<Rectangle>.Default.GetHashCode(srlqbp)) * tetjmj.ahrtge(3) + EqualityComparer<float>.Default.GetHashCode(srlqbq)) * tetjmj.ahrtge(3) + EqualityComparer<int>.Default.GetHashCode(srlqbr);
		}

		public override readonly bool Equals(object obj)
		{
			if (obj is combud)
			{
				return Equals((combud)obj);
			}
			return tetjmj.ahrtge(0) != 0;
		}

		/// <summary>
		/// Compares all four fields with the default comparers. For float this means two NaN
		/// confidences compare equal, unlike the == operator on floats.
		/// </summary>
		public readonly bool Equals(combud other)
		{
			if (EqualityComparer<string>.Default.Equals(srlqbo, other.srlqbo) && EqualityComparer<Rectangle>.Default.Equals(srlqbp, other.srlqbp) && EqualityComparer<float>.Default.Equals(srlqbq, other.srlqbq))
			{
				return EqualityComparer<int>.Default.Equals(srlqbr, other.srlqbr);
			}
			return tetjmj.ahrtge(0) != 0;
		}

		/// <summary>
		/// Copies the four fields out through out parameters. It is not named Deconstruct, so tuple
		/// deconstruction syntax will not call it.
		/// </summary>
		public readonly void ujjvwv(out string text, out Rectangle rect, out float confidence, out int index)
		{
			text = srlqbo;
			rect = srlqbp;
			confidence = srlqbq;
			index = srlqbr;
		}
	}

	/// <summary>
	/// Pairs a line of text with the list of its words. Copies of this struct share one List
	/// instance, so adding a word through one copy is visible through all of them.
	/// </summary>
	private struct combue : IEquatable<combue>
	{
		private string text;

		private List<combud> words;

		public combue(string text, List<combud> words)
		{
			this.text = text;
			this.words = words;
		}

		public string isdxjv
		{
			readonly get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		public List<combud> isdxjw
		{
			readonly get
			{
				return words;
			}
			set
			{
				words = value;
			}
		}

		public override readonly string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(tetjmi.ahrtgb(56793));
			stringBuilder.Append(tetjmi.ahrtgb(56825));
			if (hfkitm(stringBuilder))
			{
				stringBuilder.Append((char)tetjmj.ahrtge(29));
			}
			stringBuilder.Append((char)tetjmj.ahrtge(150));
			return stringBuilder.ToString();
		}

		private readonly bool hfkitm(StringBuilder work)
		{
			work.Append(tetjmi.ahrtgb(56712));
			work.Append(isdxjv);
			work.Append(tetjmi.ahrtgb(56738));
			// Appending a List<T> writes its type name, not the words it contains.
			work.Append(isdxjw);
			return tetjmj.ahrtge(1) != 0;
		}

		public static bool operator !=(combue left, combue right)
		{
			return (left == right ? 1 : 0) == tetjmj.ahrtge(0);
		}

		public static bool operator ==(combue left, combue right)
		{
			return left.Equals(right);
		}

		public override readonly int GetHashCode()
		{
			// The list contributes a hash of its reference, not of its contents, in keeping with
			// Equals.
			return EqualityComparer<string>.Default.GetHashCode(isdxjv) * tetjmj.ahrtge(3) + EqualityComparer<List<combud>>.Default.GetHashCode(isdxjw);
		}

		public override readonly bool Equals(object obj)
		{
			if (obj is combue)
			{
				return Equals((combue)obj);
			}
			return tetjmj.ahrtge(0) != 0;
		}

		/// <summary>
		/// List&lt;T&gt; does not override Equals, so two values are equal only when they hold the
		/// same list instance, even if two separate lists contain identical words.
		/// </summary>
		public readonly bool Equals(combue other)
		{
			if (EqualityComparer<string>.Default.Equals(isdxjv, other.isdxjv))
			{
				return EqualityComparer<List<combud>>.Default.Equals(isdxjw, other.isdxjw);
			}
			return tetjmj.ahrtge(0) != 0;
		}

		public readonly void hfkitn(out string text, out List<combud> words)
		{
			text = isdxjv;
			words = isdxjw;
		}
	}

	/// <summary>
	/// Looks up a string for an OcrLanguage value. Many languages share the same string, and
	/// unknown values get a fallback.
	/// </summary>
	private class combug
	{
		private Dictionary<object, string> scripts;

		public combug()
		{
			// The index initializer overwrites on a repeated key instead of throwing, so if two
			// casts produced the same language, the later entry would silently win.
			scripts = new Dictionary<object, string>
			{
				[(OcrLanguage)tetjmj.ahrtge(15)] = tetjmi.ahrtgb(56396),
				[(OcrLanguage)tetjmj.ahrtge(110)] = tetjmi.ahrtgb(56396),
				[(OcrLanguage)tetjmj.ahrtge(111)] = tetjmi.ahrtgb(56396),
				[(OcrLanguage)tetjmj.ahrtge(78)] = tetjmi.ahrtgb(56411),
				[(OcrLanguage)tetjmj.ahrtge(145)] = tetjmi.ahrtgb(56411),
				[(OcrLanguage)tetjmj.ahrtge(157)] = tetjmi.ahrtgb(56411),
				[(OcrLanguage)tetjmj.ahrtge(158)] = tetjmi.ahrtgb(56411),
				[(OcrLanguage)tetjmj.ahrtge(69)] = tetjmi.ahrtgb(56411),
				[(OcrLanguage)tetjmj.ahrtge(176)] = tetjmi.ahrtgb(56435),
				[(OcrLanguage)tetjmj.ahrtge(59)] = tetjmi.ahrtgb(56435),
				[(OcrLanguage)tetjmj.ahrtge(177)] = tetjmi.ahrtgb(56435),
				[(OcrLanguage)tetjmj.ahrtge(178)] = tetjmi.ahrtgb(56435),
				[(OcrLanguage)tetjmj.ahrtge(179)] = tetjmi.ahrtgb(56435),
				[(OcrLanguage)tetjmj.ahrtge(180)] = tetjmi.ahrtgb(56435),
				[(OcrLanguage)tetjmj.ahrtge(181)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(182)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(183)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(184)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(185)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(186)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(187)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(188)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(189)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(190)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(191)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(192)] = tetjmi.ahrtgb(56446),
				[(OcrLanguage)tetjmj.ahrtge(83)] = tetjmi.ahrtgb(56441),
				[(OcrLanguage)tetjmj.ahrtge(84)] = tetjmi.ahrtgb(56441),
				[(OcrLanguage)tetjmj.ahrtge(85)] = tetjmi.ahrtgb(56441),
				[(OcrLanguage)tetjmj.ahrtge(86)] = tetjmi.ahrtgb(56441),
				[(OcrLanguage)tetjmj.ahrtge(87)] = tetjmi.ahrtgb(56441),
				[(OcrLanguage)tetjmj.ahrtge(dbuitc)] = tetjmi.ahrtgb(56441),
				[(OcrLanguage)tetjmj.ahrtge(193)] = tetjmi.ahrtgb(56325),
				[(OcrLanguage)tetjmj.ahrtge(194)] = tetjmi.ahrtgb(56325),
				[(OcrLanguage)tetjmj.ahrtge(195)] = tetjmi.ahrtgb(56325),
				[(OcrLanguage)tetjmj.ahrtge(196)] = tetjmi.ahrtgb(56325),
				[(OcrLanguage)tetjmj.ahrtge(197)] = tetjmi.ahrtgb(56325),
				[(OcrLanguage)tetjmj.ahrtge(198)] = tetjmi.ahrtgb(56325)
			};
		}

		/// <summary>
		/// Keys are boxed OcrLanguage values, so the argument must be an OcrLanguage; a plain int
		/// with the same value does not match and gets the fallback. A null argument makes
		/// ContainsKey throw ArgumentNullException.
		/// </summary>
		public string wlshdo(object language)
		{
			if (scripts.ContainsKey(language))
			{
				return scripts[language];
			}
			return tetjmi.ahrtgb(56321);
		}
	}

	private partial class combuh
	{
		/// <summary>
		/// readonly fixes only the dictionary references, so the entries of all three can still be
		/// added or changed after construction.
		/// </summary>
		private readonly Dictionary<string, string> fnryik;

		private readonly Dictionary<string, string> fnryil;

		private readonly Dictionary<string, string> fnryim;
	}
}
