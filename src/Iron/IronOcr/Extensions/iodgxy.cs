/*
 * Holds one int, which yuutxe forwards to the target's tbliof; a null target is skipped.
 */
namespace IronOcr.Extensions;

internal sealed class iodgxy : iodhfk, iodgyp
{
	private int number;

	public int mufrjn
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

	public iodgxy(int input)
	{
		mufrjn = input;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tbliof(mufrjn);
		}
	}
}
