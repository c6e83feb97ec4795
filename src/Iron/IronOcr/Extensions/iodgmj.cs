/*
 * Holds an iodgph, an iodgpb and an iodgqo fixed at construction, exposing the first two and
 * forwarding iodgra key lookups to the iodgqo.
 */
namespace IronOcr.Extensions
{
	internal sealed class iodgmj
	{
		private readonly iodgph primary;

		private readonly iodgpb secondary;

		private readonly iodgqo resolver;

		internal iodgph qunnpq => primary;

		internal iodgpb qunnpr => secondary;

		internal iodgmj(iodgph primaryValue, iodgpb secondaryValue, iodgqo resolverValue)
		{
			primary = primaryValue;
			secondary = secondaryValue;
			resolver = resolverValue;
		}

		internal iodgpm qquwrj(iodgra key)
		{
			return resolver.gjnbqg(key);
		}
	}
}
