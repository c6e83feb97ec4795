/*
 * Passes each present setting to the filter as a string through skotvd and skips unset ones; a
 * filter that isn't a bpetts makes the cast throw.
 */
namespace IronOcr.Extensions
{
    internal static class bpetmb
	{
		public static void sbnvbo(this bpetwv settings, bpettw<byte> filter)
		{
			if (settings.xdvmjd.HasValue)
			{
				((bpetts)filter).skotvd("llzcdw.vri", settings.xdvmjd.ToString());
			}
			if (!(settings.xdvmje is null))
			{
				((bpetts)filter).skotvd(bpeuss.vskuhw("", 60027), settings.xdvmje.ToString());
			}
		}
	}
}
