/*
 * Holds one double, and its iodgyp.yuutxe implementation passes it to tblioc unless the target is
 * null.
 */
namespace IronOcr.Extensions;

internal sealed class iodgxv : iodhfk, iodgyp
{
	private double number;

	public double dgqoin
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

	public iodgxv(double input)
	{
		dgqoin = input;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblioc(dgqoin);
		}
	}
}
