/*
 * Holds one iodhhh value, which yuutxe forwards to the target's tblion, ignoring a null target.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyg : iodhfk, iodgyp
{
	private iodhhh setting;

	public iodhhh sxarru
	{
		get
		{
			return setting;
		}
		set
		{
			setting = value;
		}
	}

	public iodgyg(iodhhh option)
	{
		sxarru = option;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblion(sxarru);
		}
	}
}
