/*
 * Holds a URL string with no check at construction, so null is stored as given, and passes it to
 * the visitor's tblimh.
 */
namespace IronOcr.Extensions
{
	internal sealed class UrlCommand : iodhfk, iodgyp
	{
		private string _url;

		public UrlCommand(string url)
		{
			this.Url = url;
		}

		public string Url
		{
			get
			{
				return this._url;
			}
			set
			{
				this._url = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblimh(this.Url);
			}
		}
	}
}
