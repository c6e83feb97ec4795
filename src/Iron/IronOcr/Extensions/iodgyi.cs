/*
 * Holds one double, which yuutxe forwards to the target's tbliop; a null target makes the call do
 * nothing.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyi : iodhfk, iodgyp
{
	private double number;

	public double dwsyhw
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

	public iodgyi(double input)
	{
		dwsyhw = input;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tbliop(dwsyhw);
		}
	}
}
