/*
 * Holds an iodhnm length, either given directly or built from a double, and passes it to the
 * visitor's tblimd.
 */
namespace IronOcr.Extensions
{
	internal sealed class LengthCommand : iodhfk, iodgyp
	{
		private iodhnm _length;

		/// <summary>
		/// The double form wraps the number in a new iodhnm.
		/// </summary>
		public LengthCommand(double length)
		{
			this.Length = new iodhnm(length);
		}

		public LengthCommand(iodhnm length)
		{
			this.Length = length;
		}

		public iodhnm Length
		{
			get
			{
				return this._length;
			}
			set
			{
				this._length = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblimd(this.Length);
			}
		}
	}
}
