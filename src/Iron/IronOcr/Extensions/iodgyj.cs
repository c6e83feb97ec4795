/*
 * Holds one double, which yuutxe forwards to the target's tblioq; a null target makes the call do
 * nothing.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyj : iodhfk, iodgyp
{
	private double number;

	public double lwpkrc
	{
		get
		{
			return number;
		}
		set
		{
			number = value;
		}
	}

	public iodgyj(double input)
	{
		lwpkrc = input;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblioq(lwpkrc);
		}
	}
}
