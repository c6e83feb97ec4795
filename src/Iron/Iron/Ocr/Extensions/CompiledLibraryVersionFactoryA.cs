/*
 * Gives BaseVersionFactory its two strings, each fetched from ueuctb.gpdtli at a fixed index.
 */
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions;

internal class CompiledLibraryVersionFactoryA : BaseVersionFactory
{
	public override string uwikti()
	{
		return ueuctb.gpdtli(16521);
	}

	public override string uwiktj()
	{
		return ueuctb.gpdtli(16739);
	}
}
