/*
 * Holds three strings and formats them for display: ToString joins Primary, Tertiary and Secondary
 * in that order with a separator, after a leading value and before a closing character.
 */
using System.Text;

namespace IronOcr.Extensions
{
	internal sealed class TextTriple
	{
		public string Secondary;

		public string Tertiary;

		public string Primary;

		internal TextTriple(string primary)
		{
			Primary = primary;
			Tertiary = null;
			Secondary = null;
		}

		internal TextTriple(string primary, string secondary, string tertiary)
		{
			Primary = primary;
			Secondary = secondary;
			Tertiary = tertiary;
		}

		public override string ToString()
		{
			// If any part is missing, or Primary equals the fallback string, the result is that
			// fallback instead of a partial string.
			if (Secondary != null
                && Tertiary != null
                && Primary != null
                && !Primary.Equals(iodiio.agynar("", 57455)))
			{
				StringBuilder stringBuilder = new StringBuilder(iodiio.agynar("", 61576));
				stringBuilder.Append(Primary);
				stringBuilder.Append(iodiio.agynar("", 62881));
				stringBuilder.Append(Tertiary);
				stringBuilder.Append(iodiio.agynar("", 62881));
				stringBuilder.Append(Secondary);
				stringBuilder.Append((char)iodiil.agynah(155));
				return stringBuilder.ToString();
			}
			return iodiio.agynar("", 57455);
		}
	}
}
