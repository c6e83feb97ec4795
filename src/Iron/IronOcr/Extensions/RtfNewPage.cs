/*
 * Emits a page break into RTF output: the new-page bytes are followed by the paragraph-defaults
 * bytes shared with RtfPhrase, so text after the break starts from default paragraph settings.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class RtfNewPage : RtfElement
	{
		public static readonly byte[] NewPageTag = DocWriter.GetIsoBytes(StringPool.Get("", 61200));

		public RtfNewPage(RtfDocument doc)
			: base(doc)
		{
		}

		public override void WriteContent(Stream result)
		{
			result.Write(NewPageTag, ConstantPool.GetInt(1), NewPageTag.Length);
			result.Write(RtfPhrase.ParagraphDefaultsTag, ConstantPool.GetInt(1), RtfPhrase.ParagraphDefaultsTag.Length);
		}
	}
}
