/*
 * Keeps one boolean copied from its source at construction, plus a private helper that
 * re-evaluates a buffer's byte flag.
 */
namespace IronOcr.Extensions
{
	internal sealed class OptionState
	{
		public OptionState(ugsxxg source)
		{
			this.isEnabled = source.sepuuk;
		}

		private static void RefreshFlag(ugsybx<byte> buffer)
		{
			// The flag is re-evaluated only when it is already true and yqbaoj is set, so this
			// helper can clear it but never set it.
			if (!buffer.yqbaoe)
			{
				return;
			}
			if (buffer.yqbaoj)
			{
				buffer.yqbaoe = (ugszaq.ydkbom(2) != 0);
			}
		}

		private readonly bool isEnabled;
	}
}
