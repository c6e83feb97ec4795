/*
 * Holds one string in Url, stored by the constructor without any check, which yuutxe forwards to a
 * non-null target's tblioh.
 */
namespace IronOcr.Extensions;

internal sealed class iodgya : iodhfk, iodgyp
{
	private string url;

	public string Url
	{
		get
		{
			return url;
		}
		set
		{
			url = value;
		}
	}

	public iodgya(string address)
	{
		Url = address;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblioh(Url);
		}
	}
}
