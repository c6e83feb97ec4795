/*
 * Holds a text Encoding that is passed to iodhcv.routrp with a name at construction, and yuutxe
 * forwards it to a non-null target's tblioo.
 */
using System.Text;

namespace IronOcr.Extensions;

internal sealed class iodgyh : iodhfk, iodgyp
{
	private Encoding encoding;

	public Encoding ikyerr
	{
		get
		{
			return encoding;
		}
		set
		{
			encoding = value;
		}
	}

	public iodgyh(Encoding textEncoding)
	{
		iodhcv.routrp(iodiio.agynar("", 59005), textEncoding);
		ikyerr = textEncoding;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblioo(ikyerr);
		}
	}
}
