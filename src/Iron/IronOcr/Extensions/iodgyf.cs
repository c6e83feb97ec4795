/*
 * Holds one iodhhg value, which yuutxe forwards to the target's tbliom, ignoring a null target.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyf : iodhfk, iodgyp
{
	private iodhhg setting;

	public iodhhg sxvhio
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

	public iodgyf(iodhhg option)
	{
		sxvhio = option;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tbliom(sxvhio);
		}
	}
}
