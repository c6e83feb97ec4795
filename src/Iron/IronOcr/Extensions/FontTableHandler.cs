/*
 * Collects font-table entries from a stream of callbacks and maps each entry's id to a resolved
 * font object. Keyword tokens passed to ykdiqe set the entry's id, code page, charset, pitch,
 * family, style and type, or switch textMode; characters passed to ykdiqc append to the name
 * buffer that textMode selects. When ykdiqd runs while the main name buffer is active,
 * RegisterFont adds the entry to the document's table and/or resolves a font object into
 * fontsById, then ykdiqi clears the per-entry state for the next entry. GetFont reads fontsById
 * afterwards, and ykdiqh swaps the document, which rebuilds that map.
 */
using System;
using System.Collections;

namespace IronOcr.Extensions
{
	internal sealed class FontTableHandler : iodgjn
	{
		private const string DefaultNumberText = "0";

		private const int ModeOne = 1;

		private const int ModeFour = 4;

		private const int ModeFive = 5;

		private const int ModeTwo = 2;

		private const int ModeZero = 0;

		private const int ModeThree = 3;

		private int fontPitch;

		/// <summary>
		/// Maps id strings to resolved font objects; RegisterFont fills it and GetFont reads it,
		/// and Initialize replaces it with an empty table.
		/// </summary>
		private Hashtable fontsById;

		private int fontCharset;

		/// <summary>
		/// Table taken from the document by Initialize; RegisterFont adds each entry to it when the
		/// document's lbgelw check passes.
		/// </summary>
		private iodgjd fontTable;

		/// <summary>
		/// Chooses which buffer ykdiqc appends to: 0 fills fontName, 1 fills alternateName, 3 fills
		/// taggedName, and any other value drops the character.
		/// </summary>
		private int textMode;

		private string codePageText = string.Empty;

		private string extraParameter = string.Empty;

		private string alternateName = string.Empty;

		private string genericFamily = string.Empty;

		private string fontName = string.Empty;

		private string fontId = string.Empty;

		private string taggedName = string.Empty;

		private string styleKeyword = string.Empty;

		private string typeKeyword = string.Empty;

		/// <summary>
		/// Passes no document and skips Initialize, so fontsById stays null until ykdiqh sets a
		/// document; GetFont must not be called before then.
		/// </summary>
		public FontTableHandler()
			: base(null)
		{
		}

		public FontTableHandler(iodgje document)
			: base(document)
		{
			codePageText = string.Empty;
			extraParameter = string.Empty;
			alternateName = string.Empty;
			genericFamily = string.Empty;
			fontName = string.Empty;
			fontId = string.Empty;
			taggedName = string.Empty;
			styleKeyword = string.Empty;
			typeKeyword = string.Empty;
			Initialize(iodiil.agynah(0) != 0);
		}

		/// <summary>
		/// Looks a name up repeatedly and shortens it at its last separator after each miss, so a
		/// qualified name can match a shorter base name. The loop ends on the first lookup whose
		/// result has a non-null yyaqtq, or when no separator remains past the threshold, and then
		/// returns the last unresolved result.
		/// </summary>
		private iodgfn FindFont(string name)
		{
			iodgfn font = null;
			int index = -1;
			while (true)
			{
				font = iodgfo.gaygby(name);
				if (font.yyaqtq != null)
				{
					return font;
				}
				index = name.LastIndexOf(iodiio.agynar("", 63377), StringComparison.Ordinal);
				if (index > iodiil.agynah(1))
				{
					name = name.Substring(iodiil.agynah(1), index);
				}
				if (index <= iodiil.agynah(1))
				{
					return font;
				}
			}
		}

		private void RefreshFonts()
		{
			iodgfo.gaygcq();
		}

		/// <summary>
		/// Discards every earlier id-to-font mapping, takes the table from the current document
		/// when there is one, and clears the per-entry state.
		/// </summary>
		private void Initialize(bool refresh)
		{
			fontsById = new Hashtable();
			if (ibloqu != null)
			{
				fontTable = ibloqu.lbgelh();
			}
			ykdiqi();
			if (refresh)
			{
				RefreshFonts();
			}
		}

		/// <summary>
		/// Does nothing and leaves the per-entry state in place when the trimmed name or the id is
		/// empty; otherwise the trailing ykdiqi call resets that state.
		/// </summary>
		private void RegisterFont()
		{
			fontName = fontName.Trim();
			if (fontName.Length == 0)
			{
				return;
			}
			if (fontId.Length == 0)
			{
				return;
			}
			// Cuts the name at the first occurrence of the separator, so only the text before it
			// is stored or looked up.
			if (fontName.Length > iodiil.agynah(1) && fontName.IndexOf(iodiio.agynar("", 61873), StringComparison.Ordinal) >= iodiil.agynah(1))
			{
				fontName = fontName.Substring(iodiil.agynah(1), fontName.IndexOf(iodiio.agynar("", 61873), StringComparison.Ordinal));
			}
			// An empty code page falls back to a fixed string. int.Parse throws FormatException if
			// codePageText is not numeric, and the alternate name is tried only if adding the main
			// name fails.
			if (ibloqu.lbgelw() && !fontTable.itptfp(fontId, fontName, int.Parse((!(codePageText == string.Empty)) ? codePageText : iodiio.agynar("", 63209))) && alternateName.Length > iodiil.agynah(1))
			{
				fontTable.itptfp(fontId, alternateName, int.Parse((!(codePageText == string.Empty)) ? codePageText : iodiio.agynar("", 63209)));
			}
			if (ibloqu.lbgelv())
			{
				string name = fontName;
				iodgfn font = FindFont(name);
				// Resolution order: the main name through FindFont, then the alternate name, then
				// the fixed fallbacks below.
				if (font.yyaqtq == null && alternateName.Length > iodiil.agynah(1))
				{
					font = FindFont(alternateName);
				}
				if (font.yyaqtq == null)
				{
					// Tests whether each fixed string contains the name as a substring, not the
					// other way round, and looks up the first fixed string that matches; when none
					// matches, the same lookup as the second branch is used.
					if (iodiio.agynar("", 61797).IndexOf(name, StringComparison.Ordinal) > -1)
					{
						font = iodgfo.gaygby(iodiio.agynar("", 61797));
					}
					else if (iodiio.agynar("", 60684).IndexOf(name, StringComparison.Ordinal) > -1)
					{
						font = iodgfo.gaygby(iodiio.agynar("", 60684));
					}
					else if (iodiio.agynar("", 58792).IndexOf(name, StringComparison.Ordinal) > -1)
					{
						font = iodgfo.gaygby(iodiio.agynar("", 58792));
					}
					else if (iodiio.agynar("", 63099).IndexOf(name, StringComparison.Ordinal) > -1)
					{
						font = iodgfo.gaygby(iodiio.agynar("", 63099));
					}
					else if (iodiio.agynar("", 62823).IndexOf(name, StringComparison.Ordinal) > -1)
					{
						font = iodgfo.gaygby(iodiio.agynar("", 62823));
					}
					else
					{
						font = iodgfo.gaygby(iodiio.agynar("", 60684));
					}
				}
				// The Hashtable indexer replaces any earlier font stored under the same id, so the
				// last entry with a given id wins.
				fontsById[fontId] = font;
			}
			ykdiqi();
		}

		public override bool ykdiqb()
		{
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Returns null for an id that was never registered, because the Hashtable indexer yields
		/// null for a missing key.
		/// </summary>
		public iodgfn GetFont(string id)
		{
			return (iodgfn)fontsById[id];
		}

		public override bool ykdiqc(int character)
		{
			switch (textMode)
			{
			case 0:
				fontName += ((char)character).ToString();
				break;
			case 1:
				alternateName += ((char)character).ToString();
				break;
			case 3:
				taggedName += ((char)character).ToString();
				break;
			}
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Registers only while the main name buffer is active, then moves textMode away from it so
		/// later characters no longer extend the name.
		/// </summary>
		public override bool ykdiqd()
		{
			if (textMode == 0)
			{
				RegisterFont();
			}
			textMode = iodiil.agynah(1);
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Every check runs in sequence with no else, and each match calls its setter. Two keywords
		/// pass the same family value. The same keyword is tested twice for textMode, so the later
		/// assignment decides the mode. The token is kept in ibloqs whether or not it matched.
		/// </summary>
		public override bool ykdiqe(iodgjy token)
		{
			bool handled = iodiil.agynah(0) != 0;
			if (token.lbqpfw.Equals(iodiio.agynar("", 63346)))
			{
				SetFontId(token.lbqpgc);
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 58946)))
			{
				SetCodePage(token.lbqpgc);
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 60294)))
			{
				SetGenericFamily(iodiio.agynar("", 63469));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 60756)))
			{
				SetGenericFamily(iodiio.agynar("", 63469));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 63516)))
			{
				SetGenericFamily(iodiio.agynar("", 57649));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 63292)))
			{
				SetGenericFamily(iodiio.agynar("", 58212));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 58780)))
			{
				SetGenericFamily(iodiio.agynar("", 62250));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 63157)))
			{
				SetGenericFamily(iodiio.agynar("", 60505));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 57894)))
			{
				SetGenericFamily(iodiio.agynar("", 59642));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 62355)))
			{
				SetGenericFamily(iodiio.agynar("", 57786));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 61208)))
			{
				SetCharset(token.lbqpgc);
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 62062)))
			{
				SetPitch(token.lbqpgc);
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 57896)))
			{
				SetStyleKeyword(iodiio.agynar("", 57896));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 58526)))
			{
				SetStyleKeyword(iodiio.agynar("", 58526));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 57927)))
			{
				SetStyleKeyword(iodiio.agynar("", 57927));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 61813)))
			{
				SetStyleKeyword(iodiio.agynar("", 61813));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 62275)))
			{
				SetStyleKeyword(iodiio.agynar("", 62275));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 59390)))
			{
				SetStyleKeyword(iodiio.agynar("", 59390));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 58237)))
			{
				SetStyleKeyword(iodiio.agynar("", 58237));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 57506)))
			{
				SetStyleKeyword(iodiio.agynar("", 57506));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 59560)))
			{
				textMode = iodiil.agynah(6);
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 58590)))
			{
				textMode = iodiil.agynah(11);
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 63545)))
			{
				textMode = iodiil.agynah(0);
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 63508)))
			{
				textMode = iodiil.agynah(8);
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 62579)))
			{
				SetTypeKeyword(iodiio.agynar("", 62579));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 61531)))
			{
				SetTypeKeyword(iodiio.agynar("", 61531));
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 63508)))
			{
				textMode = iodiil.agynah(4);
				handled = (iodiil.agynah(0) != 0);
			}
			if (token.lbqpfw.Equals(iodiio.agynar("", 62076)))
			{
				SetExtraParameter(token.lbqpgc);
				handled = (iodiil.agynah(0) != 0);
			}
			ibloqs = token;
			return handled;
		}

		public override bool ykdiqf()
		{
			return iodiil.agynah(0) != 0;
		}

		public override bool ykdiqg()
		{
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// int.Parse throws FormatException or OverflowException for text that is not a valid
		/// 32-bit integer; SetCharset behaves the same.
		/// </summary>
		public void SetPitch(string value)
		{
			fontPitch = int.Parse(value);
		}

		public void SetCodePage(string value)
		{
			// An empty code page is replaced by a fixed fallback string, so RegisterFont never
			// parses an empty value set through this method.
			if (value.Length == 0)
			{
				value = iodiio.agynar("", 60913);
			}
			codePageText = value;
		}

		public void SetExtraParameter(string value)
		{
			extraParameter = value;
		}

		public void SetAlternateName(string value)
		{
			alternateName = value;
		}

		public void SetGenericFamily(string value)
		{
			genericFamily = value;
		}

		public void SetFontName(string value)
		{
			fontName = value;
		}

		public void SetFontId(string value)
		{
			fontId = value;
		}

		/// <summary>
		/// Does nothing when the same document is already set. Otherwise it switches documents and
		/// rebuilds fontsById, which drops every font registered before.
		/// </summary>
		public override void ykdiqh(iodgje document)
		{
			if (ibloqu != null && ibloqu.Equals(document))
			{
				return;
			}
			ibloqu = document;
			Initialize(iodiil.agynah(0) != 0);
		}

		public void SetCharset(string value)
		{
			fontCharset = int.Parse(value);
		}

		public void SetStyleKeyword(string value)
		{
			styleKeyword = value;
		}

		/// <summary>
		/// Clears only the per-entry fields; fontsById and fontTable are kept, so registered fonts
		/// survive from one entry to the next.
		/// </summary>
		public override void ykdiqi()
		{
			styleKeyword = string.Empty;
			genericFamily = string.Empty;
			alternateName = string.Empty;
			codePageText = string.Empty;
			fontCharset = iodiil.agynah(1);
			taggedName = string.Empty;
			fontId = string.Empty;
			fontPitch = iodiil.agynah(1);
			textMode = iodiil.agynah(1);
			typeKeyword = string.Empty;
			fontName = string.Empty;
			extraParameter = string.Empty;
		}

		public void SetTypeKeyword(string value)
		{
			typeKeyword = value;
		}
	}
}
