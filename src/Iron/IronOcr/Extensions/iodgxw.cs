/*
 * Holds one iodhgq value, which yuutxe forwards to the target's tbliod; a null target gets
 * nothing.
 */
namespace IronOcr.Extensions;

internal sealed class iodgxw : iodhfk, iodgyp
{
	private iodhgq setting;

	public iodhgq uewhfs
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

	public iodgxw(iodhgq option)
	{
		uewhfs = option;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tbliod(uewhfs);
		}
	}
}
