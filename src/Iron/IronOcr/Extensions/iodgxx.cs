/*
 * Holds one iodhgr value, which yuutxe forwards to the target's tblioe, doing nothing for a null
 * target.
 */
namespace IronOcr.Extensions;

internal sealed class iodgxx : iodhfk, iodgyp
{
	private iodhgr setting;

	public iodhgr tsonww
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

	public iodgxx(iodhgr option)
	{
		tsonww = option;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblioe(tsonww);
		}
	}
}
