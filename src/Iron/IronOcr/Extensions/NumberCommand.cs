/*
 * Holds one settable double and passes it to the visitor's tbliml; a null visitor leaves it
 * unused.
 */
namespace IronOcr.Extensions
{
	internal sealed class NumberCommand : iodhfk, iodgyp
	{
		private double _value;

		public NumberCommand(double value)
		{
			this.Value = value;
		}

		public double Value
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
				visitor.tbliml(this.Value);
			}
		}
	}
}
