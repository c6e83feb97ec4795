/*
 * Turns a Section into RTF. The constructor maps the title to a paragraph, optionally adds a
 * table-of-contents entry built from the title's text, maps every child into items and then
 * applies the section's indentation. UpdateIndentation adds the indents to the title and to direct
 * paragraphs, and recurses into nested sections with the content indent folded into their left
 * indent. WriteContent writes a paragraph tag, then the title, then the items in order.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace IronOcr.Extensions
{
	internal class RtfSection : RtfElement
	{
		protected ArrayList items;

		protected RtfParagraph title;

		public RtfSection(RtfDocument doc, Section section)
			: base(doc)
		{
			items = new ArrayList();
			// A DocumentException at any step ends construction quietly, keeping whatever title
			// and items were mapped so far and skipping the indentation update.
			try
			{
				if (section.Title != null)
				{
					// Only the first mapped element of the title is kept, and it must be an
					// RtfParagraph or the cast throws.
					title = (RtfParagraph)doc.GetMapper().MapElement(section.Title)[ConstantPool.GetInt(1)];
				}
				if (document.GetAutogenerateTocEntries())
				{
					StringBuilder stringBuilder = new StringBuilder();
					foreach (IElement titleElement in section.Title)
					{
						// Only title children of one pooled element type add text, and each is
						// read as Chunk content.
						if (titleElement.Type == ConstantPool.GetInt(50))
						{
							stringBuilder.Append(((Chunk)titleElement).Content);
						}
					}
					// The entry is added only when the trimmed text is longer than the pooled
					// threshold.
					if (stringBuilder.ToString().Trim().Length > ConstantPool.GetInt(1))
					{
						RtfTocEntry tocEntry = new RtfTocEntry(stringBuilder.ToString());
						tocEntry.SetRtfDocument(document);
						items.Add(tocEntry);
					}
				}
				foreach (IElement element in section)
				{
					IRtfBasicElement[] mapped = doc.GetMapper().MapElement(element);
					for (int i = ConstantPool.GetInt(1); i < mapped.Length; i += ConstantPool.GetInt(0))
					{
						// Null mapping results are dropped here, so WriteContent never meets a
						// null item.
						if (mapped[i] != null)
						{
							items.Add(mapped[i]);
						}
					}
				}
				UpdateIndentation(section.IndentationLeft, section.IndentationRight, section.Indentation);
			}
			catch (DocumentException)
			{
			}
		}

		private void UpdateIndentation(float indentLeft, float indentRight, float indentContent)
		{
			if (title != null)
			{
				title.SetIndentLeft((int)(title.GetIndentLeft() + indentLeft * ConstantPool.GetFloat(3)));
				title.SetIndentRight((int)(title.GetIndentRight() + indentRight * ConstantPool.GetFloat(3)));
			}
			for (int i = ConstantPool.GetInt(1); i < items.Count; i += ConstantPool.GetInt(0))
			{
				IRtfBasicElement item = (IRtfBasicElement)items[i];
				if (item is RtfSection)
				{
					((RtfSection)item).UpdateIndentation(indentLeft + indentContent, indentRight, ConstantPool.GetAltFloat(4));
				}
				else if (item is RtfParagraph)
				{
					((RtfParagraph)item).SetIndentLeft((int)(((RtfParagraph)item).GetIndentLeft() + (indentLeft + indentContent) * ConstantPool.GetFloat(3)));
					((RtfParagraph)item).SetIndentRight((int)(((RtfParagraph)item).GetIndentRight() + indentRight * ConstantPool.GetFloat(3)));
				}
			}
		}

		public override void SetInTable(bool value)
		{
			base.SetInTable(value);
			for (int i = ConstantPool.GetInt(1); i < items.Count; i += ConstantPool.GetInt(0))
			{
				((IRtfBasicElement)items[i]).SetInTable(value);
			}
		}

		public override void SetInHeader(bool value)
		{
			base.SetInHeader(value);
			for (int i = ConstantPool.GetInt(1); i < items.Count; i += ConstantPool.GetInt(0))
			{
				((IRtfBasicElement)items[i]).SetInHeader(value);
			}
		}

		public override void WriteContent(Stream result)
		{
			result.Write(RtfParagraph.ParagraphTag, ConstantPool.GetInt(1), RtfParagraph.ParagraphTag.Length);
			if (title != null)
			{
				title.WriteContent(result);
			}
			foreach (IRtfBasicElement item in items)
			{
				item.WriteContent(result);
			}
		}
	}
}
