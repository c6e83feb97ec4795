/*
 * Supplies the two BaseVersionFactory strings, each fetched from ueuctb.gpdtli by a fixed index.
 */
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions;

internal class CompiledLibraryVersionFactoryC : BaseVersionFactory
{
	public override string uwikti()
	{
		return ueuctb.gpdtli(16869);
	}

	public override string uwiktj()
	{
		return ueuctb.gpdtli(16887);
	}
}
