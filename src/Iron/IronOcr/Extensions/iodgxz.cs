/*
 * Wraps an iodhnl value, which a non-null target receives through tbliog after it is cast to
 * double and divided by iodiil.agynak(16).
 */
namespace IronOcr.Extensions;

internal sealed class iodgxz : iodhfk, iodgyp
{
	private iodhnl setting;

	public iodhnl oqvsks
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

	public iodgxz(iodhnl input)
	{
		oqvsks = input;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tbliog((double)oqvsks / iodiil.agynak(16));
		}
	}
}
