/*
 * Holds an iodhfe<byte> that is passed to iodhcv.routrp at construction, and yuutxe hands it to
 * the target's tblioa unless the target is null.
 */
namespace IronOcr.Extensions;

internal sealed class iodgxt : iodhfk, iodgyp
{
	private iodhfe<byte> bytes;

	public iodhfe<byte> avjuie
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

	public iodgxt(iodhfe<byte> data)
	{
		iodhcv.routrp(iodiio.agynar("", 57627), data);
		avjuie = data;
	}

	void iodgyp.yuutxe(iodgyo target)
	{
		if (target != null)
		{
			target.tblioa(avjuie);
		}
	}
}
