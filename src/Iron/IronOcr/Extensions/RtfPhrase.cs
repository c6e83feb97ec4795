/*
 * Holds a run of mapped RTF elements and writes them as one inline block. The constructor scales
 * the phrase's leading, rewrites each child chunk's font against the phrase font and maps every
 * child through the document's mapper into chunks. The Set overrides push in-table, in-header and
 * document changes down to every mapped element, so callers set them on the phrase only.
 * WriteContent resets formatting, adds the table and line-spacing tags when they apply, then
 * writes the elements in order.
 */
using System.Collections;
using System.IO;

namespace IronOcr.Extensions
{
	internal class RtfPhrase : RtfElement
	{
		/// <summary>
		/// Subclasses fill this too; every entry must be an IRtfBasicElement, since the overrides
		/// and WriteContent cast each one.
		/// </summary>
		protected ArrayList chunks;

		public static readonly byte[] InTableTag = DocWriter.GetIsoBytes(StringPool.Get("", 60304));

		public static readonly byte[] LineSpacingTag = DocWriter.GetIsoBytes(StringPool.Get("", 59435));

		public static readonly byte[] ParagraphDefaultsTag = DocWriter.GetIsoBytes(StringPool.Get("", 63585));

		public static readonly byte[] PlainTag = DocWriter.GetIsoBytes(StringPool.Get("", 59864));

		private readonly int lineLeading;

		/// <summary>
		/// Leaves chunks empty and lineLeading at its default, for subclasses that fill chunks
		/// themselves.
		/// </summary>
		protected internal RtfPhrase(RtfDocument doc)
			: base(doc)
		{
			chunks = new ArrayList();
		}

		public RtfPhrase(RtfDocument doc, Phrase phrase)
			: base(doc)
		{
			chunks = new ArrayList();
			if (phrase != null)
			{
				if (phrase.HasLeading())
				{
					lineLeading = (int)(phrase.Leading * ConstantPool.GetFloat(3));
				}
				else
				{
					lineLeading = ConstantPool.GetInt(1);
				}
				// The base font is built with no document and is used only to compute each chunk's
				// font difference.
				RtfFont baseFont = new RtfFont((RtfDocument)null, phrase.Font);
				for (int i = ConstantPool.GetInt(1); i < phrase.Count; i += ConstantPool.GetInt(0))
				{
					IElement element = (IElement)phrase[i];
					if (element is Chunk)
					{
						((Chunk)element).Font = baseFont.Difference(((Chunk)element).Font);
					}
					// Elements whose mapping throws DocumentException are skipped without stopping
					// the loop.
					try
					{
						IRtfBasicElement[] mapped = doc.GetMapper().MapElement(element);
						for (int j = ConstantPool.GetInt(1); j < mapped.Length; j += ConstantPool.GetInt(0))
						{
							chunks.Add(mapped[j]);
						}
					}
					catch (DocumentException)
					{
					}
				}
			}
		}

		public override void SetInTable(bool value)
		{
			base.SetInTable(value);
			for (int i = ConstantPool.GetInt(1); i < chunks.Count; i += ConstantPool.GetInt(0))
			{
				((IRtfBasicElement)chunks[i]).SetInTable(value);
			}
		}

		public override void SetInHeader(bool value)
		{
			base.SetInHeader(value);
			for (int i = ConstantPool.GetInt(1); i < chunks.Count; i += ConstantPool.GetInt(0))
			{
				((IRtfBasicElement)chunks[i]).SetInHeader(value);
			}
		}

		public override void SetRtfDocument(RtfDocument doc)
		{
			base.SetRtfDocument(doc);
			for (int i = ConstantPool.GetInt(1); i < chunks.Count; i += ConstantPool.GetInt(0))
			{
				((IRtfBasicElement)chunks[i]).SetRtfDocument(document);
			}
		}

		public override void WriteContent(Stream result)
		{
			result.Write(ParagraphDefaultsTag, ConstantPool.GetInt(1), ParagraphDefaultsTag.Length);
			result.Write(PlainTag, ConstantPool.GetInt(1), PlainTag.Length);
			if (base.inTable)
			{
				result.Write(InTableTag, ConstantPool.GetInt(1), InTableTag.Length);
			}
			// Line spacing is written only when the leading exceeds the pooled threshold; a phrase
			// without leading stores that same threshold value, so it writes no spacing tag.
			if (lineLeading > ConstantPool.GetInt(1))
			{
				result.Write(LineSpacingTag, ConstantPool.GetInt(1), LineSpacingTag.Length);
				byte[] leadingBytes = IntToByteArray(lineLeading);
				result.Write(leadingBytes, ConstantPool.GetInt(1), leadingBytes.Length);
			}
			foreach (IRtfBasicElement item in chunks)
			{
				item.WriteContent(result);
			}
		}
	}
}
