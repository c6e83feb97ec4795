/*
 * Captures one chunk of text for RTF output. The constructor copies the chunk's text and turns its
 * font into an RtfFont bound to the document. It also reads an optional super/subscript offset and
 * a background colour from the chunk's attributes. The soft-line-break flag is plain state that
 * callers set and read, and SetRtfDocument re-binds the font when the element moves to another
 * document.
 */
namespace IronOcr.Extensions
{
	internal sealed class RtfChunk : RtfElement
	{
		private static readonly byte[] FontSubscript = DocWriter.GetIsoBytes(StringPool.Get("", 63289));

		private static readonly byte[] FontSuperscript = DocWriter.GetIsoBytes(StringPool.Get("", 61803));

		private static readonly byte[] FontEndSuperSubscript = DocWriter.GetIsoBytes(StringPool.Get("", 61360));

		private static readonly byte[] BackgroundColorTag = DocWriter.GetIsoBytes(StringPool.Get("", 59075));

		private readonly RtfColor backgroundColor;

		private readonly RtfFont font;

		private bool softLineBreaks;

		private readonly string content = string.Empty;

		private readonly float superSubScript;

		public RtfChunk(RtfDocument doc, Chunk chunk)
			: base(doc)
		{
			// A null chunk leaves content as the empty string, with no font, no background colour
			// and a zero offset.
			if (chunk != null)
			{
				if (chunk.Attributes != null && chunk.Attributes[StringPool.Get("", 57756)] != null)
				{
					// The attribute is unboxed straight to float, so it must hold a boxed float;
					// any other boxed type throws InvalidCastException.
					superSubScript = (float)chunk.Attributes[StringPool.Get("", 57756)];
				}
				if (chunk.Attributes != null && chunk.Attributes[StringPool.Get("", 57546)] != null)
				{
					RtfDocument colorDocument = document;
					// The background attribute is an object array; the colour is taken from one
					// fixed slot of it and wrapped in an RtfColor for this document.
					BaseColor color = (BaseColor)((object[])chunk.Attributes[StringPool.Get("", 57546)])[ConstantPool.GetInt(1)];
					backgroundColor = new RtfColor(colorDocument, color);
				}
				font = new RtfFont(doc, chunk.Font);
				content = chunk.Content;
			}
		}

		public bool GetSoftLineBreaks()
		{
			return softLineBreaks;
		}

		public override void SetRtfDocument(RtfDocument doc)
		{
			base.SetRtfDocument(doc);
			// The font is re-bound after the base call so that it picks up the newly set document
			// field.
			font.SetRtfDocument(document);
		}

		public void SetSoftLineBreaks(bool value)
		{
			softLineBreaks = value;
		}
	}
}
