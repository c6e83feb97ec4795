/*
 * Checks address strings by splitting them on separator characters and testing the count and
 * numeric range of each segment. lxnati and lxnatn wrap the two segment parsers and turn a
 * FormatException or OverflowException from int.Parse into the failure result. lxnatl splits at a
 * further separator, checks the left side with lxnatn and the right side with lxnatn or IsInRange.
 * lxnatg and lxnath run one check and fall back to a second.
 */
using System;
using System.Globalization;

namespace IronOcr.Extensions
{
	internal sealed partial class iodddy
	{
		public static bool lxnatg(string address)
		{
			// lxnatn is consulted only when lxnati rejects the input.
			if (!lxnati(address))
			{
				return lxnatn(address);
			}
			return iodiil.agynah(0) != 0;
		}

		public static bool lxnath(string address)
		{
			if (!lxnatk(address))
			{
				return lxnatl(address);
			}
			return iodiil.agynah(0) != 0;
		}

		public static bool lxnati(string address)
		{
			try
			{
				return ParseIPv4(address);
			}
			catch (FormatException)
			{
			}
			catch (OverflowException)
			{
			}
			return iodiil.agynah(1) != 0;
		}

		private static bool ParseIPv4(string address)
		{
			if (address.Length == 0)
			{
				return iodiil.agynah(1) != 0;
			}
			int parts = iodiil.agynah(1);
			int start = iodiil.agynah(1);
			// The appended separator ends the final segment, so the loop handles it like the
			// others.
			string text = address + (char)iodiil.agynah(20);
			int end;
			// IndexOf must land strictly after start, so the loop stops at the first empty
			// segment; any text left unread then keeps parts short of the limit.
			while (start < text.Length && (end = text.IndexOf((char)iodiil.agynah(20), start)) > start)
			{
				// A segment found after the part limit is reached rejects the input before it is
				// parsed.
				if (parts == iodiil.agynah(8))
				{
					return iodiil.agynah(1) != 0;
				}
				int value = int.Parse(text.Substring(start, end - start));
				if (value < iodiil.agynah(1) || value > iodiil.agynah(53))
				{
					return iodiil.agynah(1) != 0;
				}
				start = end + iodiil.agynah(0);
				parts += iodiil.agynah(0);
			}
			return parts == iodiil.agynah(8);
		}

		public static bool lxnatl(string address)
		{
			int slash = address.IndexOf((char)iodiil.agynah(125));
			if (slash <= iodiil.agynah(1))
			{
				return iodiil.agynah(1) != 0;
			}
			string prefix = address.Substring(slash + iodiil.agynah(0));
			// The text before the separator must pass lxnatn; the text after it must pass lxnatn
			// or parse within the IsInRange bound.
			if (!lxnatn(address.Substring(iodiil.agynah(1), slash)))
			{
				return iodiil.agynah(1) != 0;
			}
			if (lxnatn(prefix))
			{
				return iodiil.agynah(0) != 0;
			}
			return IsInRange(prefix, iodiil.agynah(19));
		}

		private static bool IsInRange(string value, int max)
		{
			try
			{
				int number = int.Parse(value);
				if (number < iodiil.agynah(1))
				{
					return iodiil.agynah(1) != 0;
				}
				return (number > max ? 1 : 0) == iodiil.agynah(1);
			}
			catch (FormatException)
			{
			}
			catch (OverflowException)
			{
			}
			return iodiil.agynah(1) != 0;
		}

		public static bool lxnatn(string address)
		{
			try
			{
				return ParseIPv6(address);
			}
			catch (FormatException)
			{
			}
			catch (OverflowException)
			{
			}
			return iodiil.agynah(1) != 0;
		}

		private static bool ParseIPv6(string address)
		{
			if (address.Length == 0)
			{
				return iodiil.agynah(1) != 0;
			}
			int groups = iodiil.agynah(1);
			string text = address + iodiio.agynar("क़", 58992);
			bool compressed = iodiil.agynah(1) != 0;
			int start = iodiil.agynah(1);
			int end;
			while (start < text.Length && (end = text.IndexOf((char)iodiil.agynah(146), start)) >= start)
			{
				if (groups == iodiil.agynah(9))
				{
					return iodiil.agynah(1) != 0;
				}
				if (start != end)
				{
					string part = text.Substring(start, end - start);
					// Only the last segment may contain the other separator; it is checked with
					// lxnati and counts as an extra group.
					if (end == text.Length - iodiil.agynah(0) && part.IndexOf((char)iodiil.agynah(20)) > iodiil.agynah(1))
					{
						if (!lxnati(part))
						{
							return iodiil.agynah(1) != 0;
						}
						groups += iodiil.agynah(0);
					}
					else
					{
						int value = int.Parse(part, (NumberStyles)iodiil.agynah(61));
						if (value < iodiil.agynah(1) || value > iodiil.agynah(235))
						{
							return iodiil.agynah(1) != 0;
						}
					}
				}
				else
				{
					// An empty segment marks compression; misplaced depends on whether it sits at
					// the first or last position, and together with an earlier compression it
					// rejects the input.
					int misplaced = end == iodiil.agynah(0) ? iodiil.agynah(1) : ((end == text.Length - iodiil.agynah(0) ? 1 : 0) == iodiil.agynah(1) ? 1 : 0);
					if ((misplaced & (compressed ? 1 : 0)) != 0)
					{
						return iodiil.agynah(1) != 0;
					}
					compressed = iodiil.agynah(0) != 0;
				}
				start = end + iodiil.agynah(0);
				groups += iodiil.agynah(0);
			}
			// Either reaching the group limit or having seen a compression is enough to pass.
			return groups == iodiil.agynah(9) | compressed;
		}
	}
}
