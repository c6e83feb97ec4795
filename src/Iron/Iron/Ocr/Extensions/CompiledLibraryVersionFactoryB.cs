/*
 * Overrides both BaseVersionFactory string methods, each returning ueuctb.gpdtli at its own fixed
 * index.
 */
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions;

internal class CompiledLibraryVersionFactoryB : BaseVersionFactory
{
	public override string uwikti()
	{
		return ueuctb.gpdtli(16677);
	}

	public override string uwiktj()
	{
		return ueuctb.gpdtli(16645);
	}
}
