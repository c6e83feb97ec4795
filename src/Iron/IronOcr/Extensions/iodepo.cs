/*
 * Builder that stores a mode flag and up to two iodenf handlers through chained setters, then
 * makes iodepn readers from an ioddbx or a byte array, with CreateReader choosing the iodepn
 * constructor.
 */
namespace IronOcr.Extensions;

internal sealed class iodepo
{
	private bool useSimpleMode;

	private iodenf primaryHandler;

	private iodenf secondaryHandler;

	public iodepo()
	{
	}

	public iodepo badvps(bool sin)
	{
		useSimpleMode = sin;
		return this;
	}

	public iodepo badvpt(iodenf sio)
	{
		primaryHandler = sio;
		return this;
	}

	public iodepo badvpu(iodenf sip)
	{
		secondaryHandler = sip;
		return this;
	}

	public iodepn badvpv(ioddru siq, ioddbx sir)
	{
		iodfjc source = new iodfjc(new iodfih(sir.vtpuef, new iodevz(sir.lxpkan)));
		iodepn reader = CreateReader(siq, source);
		// The reader is built first, then given the same ioddbx.
		reader.ckvelu(sir);
		return reader;
	}

	public iodepn badvpw(ioddru sis, byte[] sit)
	{
		iodfjc source = new iodfjc(new iodewd(sit));
		return CreateReader(sis, source);
	}

	private iodepn CreateReader(ioddru context, iodfjc source)
	{
		// Simple mode wins and ignores both handlers.
		if (this.useSimpleMode)
		{
			return new iodepn(source, context, iodiil.agynah(0) != 0);
		}
		if (this.primaryHandler == null && this.secondaryHandler == null)
		{
			return new iodepn(source, context);
		}
		// With only the secondary set, a default iodeor fills the primary slot and stays stored
		// for later calls.
		if (this.primaryHandler == null)
		{
			this.primaryHandler = new iodeor();
		}
		return new iodepn(source, context, this.primaryHandler, this.secondaryHandler);
	}
}
