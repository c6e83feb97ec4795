/*
 * Converts a Paragraph into RTF. The constructor settles a paragraph style: either the named style
 * already registered in the document header, or a copy of a header style filled from the
 * paragraph's alignment, indents, spacing, leading and keep-together settings. It then maps each
 * child through the document's mapper into the inherited chunk list. WriteContent resets
 * formatting, opens the style, writes the chunks, closes the style and ends the paragraph unless
 * it is inside a table. The indent accessors let RtfSection shift paragraphs after construction.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal class RtfParagraph : RtfPhrase
	{
		protected RtfParagraphStyle paragraphStyle;

		public static readonly byte[] ParagraphTag = DocWriter.GetIsoBytes(StringPool.Get("", 58489));

		public RtfParagraph(RtfDocument doc, Paragraph paragraph)
			: base(doc)
		{
			RtfFont baseFont;
			// When the paragraph's font is itself a paragraph style, the header's registered
			// instance of that name serves as both style and base font, and none of the
			// per-paragraph settings are copied.
			if ((object)paragraph.Font is RtfParagraphStyle)
			{
				paragraphStyle = document.GetDocumentHeader().GetRtfParagraphStyle(((RtfParagraphStyle)(object)paragraph.Font).GetStyleName());
				baseFont = paragraphStyle;
			}
			else
			{
				baseFont = new RtfFont(document, paragraph.Font);
				paragraphStyle = new RtfParagraphStyle(document, document.GetDocumentHeader().GetRtfParagraphStyle(StringPool.Get("", 60898)));
				paragraphStyle.SetAlignment(paragraph.Alignment);
				// Each measurement is scaled by the same pooled factor and truncated to int.
				paragraphStyle.SetFirstIndent((int)(paragraph.FirstLineIndent * ConstantPool.GetFloat(3)));
				paragraphStyle.SetIndentLeft((int)(paragraph.IndentationLeft * ConstantPool.GetFloat(3)));
				paragraphStyle.SetIndentRight((int)(paragraph.IndentationRight * ConstantPool.GetFloat(3)));
				paragraphStyle.SetSpacingAfter((int)(paragraph.SpacingAfter * ConstantPool.GetFloat(3)));
				paragraphStyle.SetSpacingBefore((int)(paragraph.SpacingBefore * ConstantPool.GetFloat(3)));
				// Leading is set only when the paragraph has one; otherwise the value copied from
				// the header style stays.
				if (paragraph.HasLeading())
				{
					paragraphStyle.SetLineLeading((int)(paragraph.Leading * ConstantPool.GetFloat(3)));
				}
				paragraphStyle.SetKeepTogether(paragraph.KeepTogether);
			}
			for (int i = ConstantPool.GetInt(1); i < paragraph.Count; i += ConstantPool.GetInt(0))
			{
				IElement element = (IElement)paragraph[i];
				// The chunk's font is rewritten before mapping, because the mapped RtfChunk builds
				// its RtfFont from chunk.Font at construction.
				if (element is Chunk)
				{
					((Chunk)element).Font = baseFont.Difference(((Chunk)element).Font);
				}
				else if (element is RtfImage)
				{
					((RtfImage)(object)element).SetAlignment(paragraphStyle.GetAlignment());
				}
				// An element the mapper rejects with DocumentException is dropped, and the
				// remaining elements are still processed.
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

		public override void WriteContent(Stream result)
		{
			result.Write(RtfPhrase.ParagraphDefaultsTag, ConstantPool.GetInt(1), RtfPhrase.ParagraphDefaultsTag.Length);
			result.Write(RtfPhrase.PlainTag, ConstantPool.GetInt(1), RtfPhrase.PlainTag.Length);
			// Inside a table the in-table tag is added here, and the closing paragraph tag is left
			// out further down.
			if (base.inTable)
			{
				result.Write(RtfPhrase.InTableTag, ConstantPool.GetInt(1), RtfPhrase.InTableTag.Length);
			}
			if (paragraphStyle != null)
			{
				paragraphStyle.WriteBegin(result);
			}
			// Plain is written again after the style opens, so character formatting starts from
			// defaults before the chunks.
			result.Write(RtfPhrase.PlainTag, ConstantPool.GetInt(1), RtfPhrase.PlainTag.Length);
			for (int i = ConstantPool.GetInt(1); i < chunks.Count; i += ConstantPool.GetInt(0))
			{
				((IRtfBasicElement)chunks[i]).WriteContent(result);
			}
			if (paragraphStyle != null)
			{
				paragraphStyle.WriteEnd(result);
			}
			if (!base.inTable)
			{
				result.Write(ParagraphTag, ConstantPool.GetInt(1), ParagraphTag.Length);
			}
			document.OutputDebugLinebreak(result);
		}

		/// <summary>
		/// These indent accessors rely on the style set in the constructor; RtfSection adds its
		/// indentation through them.
		/// </summary>
		public int GetIndentLeft()
		{
			return paragraphStyle.GetIndentLeft();
		}

		public int GetIndentRight()
		{
			return paragraphStyle.GetIndentRight();
		}

		public void SetIndentLeft(int indentLeft)
		{
			paragraphStyle.SetIndentLeft(indentLeft);
		}

		public void SetIndentRight(int indentRight)
		{
			paragraphStyle.SetIndentRight(indentRight);
		}

		public void SetKeepTogetherWithNext(bool keepTogetherWithNext)
		{
			paragraphStyle.SetKeepTogetherWithNext(keepTogetherWithNext);
		}
	}
}
