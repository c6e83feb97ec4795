/*
 * Wraps an iodhfe<byte> value and passes it to the visitor's tblimf.
 */
namespace IronOcr.Extensions
{
	internal sealed class DataCommand : iodhfk, iodgyp
	{
		private iodhfe<byte> _data;

		public DataCommand(iodhfe<byte> data)
		{
			// The constructor passes data to iodhcv.routrp before storing it; the Data setter
			// skips that call.
			iodhcv.routrp(iodiio.agynar("", 63670), data);
			this.Data = data;
		}

		public iodhfe<byte> Data
		{
			get
			{
				return this._data;
			}
			set
			{
				this._data = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblimf(this.Data);
			}
		}
	}
}
