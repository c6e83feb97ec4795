/*
 * Holds an iodhfe<byte> that is passed to iodhcv.routrp at construction, and yuutxe hands it to
 * the target's tblios unless the target is null.
 */
namespace IronOcr.Extensions;

internal sealed class iodgyl : iodhfk, iodgyp
{
	private iodhfe<byte> bytes;

	public iodhfe<byte> sqieew
	{
		get
		{
			return bytes;
		}
		set
		{
			bytes = value;
		}
	}

	public iodgyl(iodhfe<byte> data)
	{
		iodhcv.routrp(iodiio.agynar("", 63699), data);
		sqieew = data;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblios(sqieew);
		}
	}
}
