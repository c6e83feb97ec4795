/*
 * Holds four doubles, which yuutxe forwards together to the target's tbliou, skipping a null
 * target.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyn : iodhfk, iodgyp
{
	private double first;

	private double second;

	private double third;

	private double fourth;

	public double lrkwdd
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

	public double lrkwde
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

	public double lrkwdf
	{
		get
		{
			return third;
		}
		set
		{
			third = value;
		}
	}

	public double lrkwdg
	{
		get
		{
			return fourth;
		}
		set
		{
			fourth = value;
		}
	}

	public iodgyn(double argument1, double argument2, double argument3, double argument4)
	{
		// Arguments land in out-of-order fields, and yuutxe reads them back in the matching order,
		// so new iodgyn(1, 2, 3, 4) calls tbliou(1, 2, 3, 4); change both places together.
		lrkwdf = argument1;
		lrkwde = argument4;
		lrkwdg = argument2;
		lrkwdd = argument3;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tbliou(lrkwdf, lrkwdg, lrkwdd, lrkwde);
		}
	}
}
