/*
 * Holds a text string and passes it to the visitor's tblily.
 */
namespace IronOcr.Extensions
{
	internal sealed class TextCommand : iodhfk, iodgyp
	{
		private string _text;

		public TextCommand(string text)
		{
			// The constructor passes the text to iodhcv.routrs; the Text setter skips that call.
			iodhcv.routrs(iodiio.agynar("", 59134), text);
			this.Text = text;
		}

		public string Text
		{
			get
			{
				return this._text;
			}
			set
			{
				this._text = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblily(this.Text);
			}
		}
	}
}
