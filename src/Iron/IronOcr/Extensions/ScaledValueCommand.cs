/*
 * Holds an iodhnl value. When visited, the result of its occyej call is divided by
 * iodiil.agynak(16), and the quotient goes to tblimg.
 */
namespace IronOcr.Extensions
{
	internal sealed class ScaledValueCommand : iodhfk, iodgyp
	{
		private iodhnl _value;

		public ScaledValueCommand(iodhnl value)
		{
			this.Value = value;
		}

		public iodhnl Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblimg(this.Value.occyej() / iodiil.agynak(16));
			}
		}
	}
}
