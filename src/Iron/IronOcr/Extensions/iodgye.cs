/*
 * Holds one bool, which yuutxe forwards to the target's tbliol; a null target is ignored.
 */
namespace IronOcr.Extensions;

internal sealed class iodgye : iodhfk, iodgyp
{
	private bool flag;

	public bool htxyjv
	{
		get
		{
			return flag;
		}
		set
		{
			flag = value;
		}
	}

	public iodgye(bool enabled)
	{
		htxyjv = enabled;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tbliol(htxyjv);
		}
	}
}
