/*
 * Holds one iodhhf value, which yuutxe forwards to the target's tbliok, ignoring a null target.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyd : iodhfk, iodgyp
{
	private iodhhf setting;

	public iodhhf btrfyn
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

	public iodgyd(iodhhf option)
	{
		btrfyn = option;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tbliok(btrfyn);
		}
	}
}
