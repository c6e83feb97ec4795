/*
 * Holds one double, which yuutxe forwards to the target's tblior; a null target makes the call do
 * nothing.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyk : iodhfk, iodgyp
{
	private double number;

	public double csmtdl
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

	public iodgyk(double input)
	{
		csmtdl = input;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblior(csmtdl);
		}
	}
}
