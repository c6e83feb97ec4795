/*
 * A StringWriter that fills the given StringBuilder but reports a caller-chosen Encoding, so an
 * XmlWriter over it declares that encoding.
 */
using System.Text;

namespace Babel.Licensing;

internal sealed class EncodedStringWriter : System.IO.StringWriter
{
	private readonly System.Text.Encoding encoding;

	public override Encoding Encoding => encoding;

	public EncodedStringWriter(StringBuilder builder, System.Text.Encoding encoding)
		: base(builder)
	{
		this.encoding = encoding;
	}
}
