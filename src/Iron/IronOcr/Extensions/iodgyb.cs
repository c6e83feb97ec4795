/*
 * Holds one double, which yuutxe forwards to the target's tblioi; a null target makes the call do
 * nothing.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyb : iodhfk, iodgyp
{
	private double number;

	public double dfsxak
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

	public iodgyb(double input)
	{
		dfsxak = input;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblioi(dfsxak);
		}
	}
}
