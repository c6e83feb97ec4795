/*
 * Holds two doubles, which yuutxe forwards to the target's tbliot; a null target is skipped.
 */
namespace IronOcr.Extensions;

internal sealed class iodgym : iodhfk, iodgyp
{
	private double first;

	private double second;

	public double jyjeov
	{
		get
		{
			return first;
		}
		set
		{
			first = value;
		}
	}

	public double jyjeow
	{
		get
		{
			return second;
		}
		set
		{
			second = value;
		}
	}

	public iodgym(double firstValue, double secondValue)
	{
		jyjeov = firstValue;
		jyjeow = secondValue;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			// The first constructor argument goes first, so new iodgym(1, 2) yields tbliot(1, 2).
			target.tbliot(jyjeov, jyjeow);
		}
	}
}
