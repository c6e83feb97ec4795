/*
 * Holds up to four iodgki entries (a main entry, an alternate entry and two split entries) under a
 * shared iodgkv context and level, plus a mode that decides which entries are written out.
 * Constructors either wrap a single entry or content as the main entry, or copy every present
 * entry of another instance. afhove and afhovf derive split or alternate entries from the main
 * entry, while afhovg and afhovh install entries by kind code. xhomjx and afhovi push a new
 * context or level down to every present entry, and xrmycy writes the entries to a stream
 * according to mode.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodgkj : iodgfs, iodgia, iodggd
	{
		private const int SplitMode = 2;

		private const int SingleMode = 0;

		private const int EmptyMode = 1;

		private iodgkv context;

		private iodgki mainEntry;

		private iodgki alternateEntry;

		private iodgki firstSplitEntry;

		private iodgki secondSplitEntry;

		private int level;

		private int mode;

		public iodgkj() : base(new iodggp(string.Empty), iodiil.agynah(1) != 0)
		{
			mode = iodiil.agynah(1);
		}

		public iodgkj(iodgkv owner, int entryLevel) : base(new iodggp(string.Empty), iodiil.agynah(1) != 0)
		{
			context = owner;
			level = entryLevel;
		}

		/// <summary>
		/// Each present entry of source is copied against the new owner with its own role argument,
		/// the mode is carried over, and afhovi then applies entryLevel to all the copies.
		/// </summary>
		public iodgkj(iodgkv owner, iodgkj source, int entryLevel) : base(new iodggp(string.Empty), iodiil.agynah(1) != 0)
		{
			context = owner;
			level = entryLevel;
			if (source.GetMainEntry() != null)
			{
				mainEntry = new iodgki(context, source.GetMainEntry(), iodiil.agynah(0));
			}
			if (source.GetAlternateEntry() != null)
			{
				alternateEntry = new iodgki(context, source.GetAlternateEntry(), iodiil.agynah(1));
			}
			if (source.GetFirstSplitEntry() != null)
			{
				firstSplitEntry = new iodgki(context, source.GetFirstSplitEntry(), iodiil.agynah(11));
			}
			if (source.GetSecondSplitEntry() != null)
			{
				secondSplitEntry = new iodgki(context, source.GetSecondSplitEntry(), iodiil.agynah(8));
			}
			mode = source.GetMode();
			afhovi(level);
		}

		/// <summary>
		/// The level is set on the new main entry after it is built, because the copying iodgki
		/// constructor takes no level argument.
		/// </summary>
		public iodgkj(iodgkv owner, iodgki entry, int entryLevel) : base(new iodggp(string.Empty), iodiil.agynah(1) != 0)
		{
			context = owner;
			mainEntry = new iodgki(owner, entry, iodiil.agynah(0));
			mode = iodiil.agynah(0);
			level = entryLevel;
			mainEntry.gmyevg(level);
		}

		public iodgkj(iodgkv owner, iodgfs content, int entryLevel) : base(new iodggp(string.Empty), iodiil.agynah(1) != 0)
		{
			context = owner;
			mainEntry = new iodgki(owner, content, entryLevel, iodiil.agynah(0));
			mode = iodiil.agynah(0);
			level = entryLevel;
			mainEntry.gmyevg(level);
		}

		protected iodgki GetMainEntry()
		{
			return mainEntry;
		}

		protected iodgki GetAlternateEntry()
		{
			return alternateEntry;
		}

		protected iodgki GetFirstSplitEntry()
		{
			return firstSplitEntry;
		}

		protected iodgki GetSecondSplitEntry()
		{
			return secondSplitEntry;
		}

		protected int GetMode()
		{
			return mode;
		}

		/// <summary>
		/// When there is no first split entry, the result is whether a second split entry exists;
		/// when there is a first split entry, the result comes from iodiil.agynah(0) instead.
		/// </summary>
		public bool afhovc()
		{
			if (firstSplitEntry == null)
			{
				return secondSplitEntry != null;
			}
			return iodiil.agynah(0) != 0;
		}

		public bool afhovd()
		{
			return alternateEntry != null;
		}

		public void afhove()
		{
			// Both split copies are taken from mainEntry before it is cleared; reversing that
			// order would pass null to the copying constructor.
			if (mode == iodiil.agynah(0))
			{
				mode = iodiil.agynah(11);
				firstSplitEntry = new iodgki(context, mainEntry, iodiil.agynah(11));
				firstSplitEntry.gmyevg(level);
				secondSplitEntry = new iodgki(context, mainEntry, iodiil.agynah(8));
				secondSplitEntry.gmyevg(level);
				mainEntry = null;
			}
			else if (mode == iodiil.agynah(11))
			{
				// Only missing split entries are filled, and only while a main entry remains;
				// mainEntry is cleared in either case.
				if (firstSplitEntry == null && mainEntry != null)
				{
					firstSplitEntry = new iodgki(context, mainEntry, iodiil.agynah(11));
					firstSplitEntry.gmyevg(level);
				}
				if (secondSplitEntry == null && mainEntry != null)
				{
					secondSplitEntry = new iodgki(context, mainEntry, iodiil.agynah(8));
					secondSplitEntry.gmyevg(level);
				}
				mainEntry = null;
			}
		}

		public void afhovf()
		{
			// Unlike afhove, this keeps mainEntry, so after this call xrmycy writes both the
			// alternate entry and the main entry.
			if (mode == iodiil.agynah(0))
			{
				mode = iodiil.agynah(11);
				alternateEntry = new iodgki(context, mainEntry, iodiil.agynah(1));
				alternateEntry.gmyevg(level);
			}
		}

		/// <summary>
		/// The entry gets this instance's level, the given kind and the current context, then goes
		/// into the slot for kind: 0 alternate, 1 main, 2 first split, 4 second split. Any other
		/// kind leaves every slot unchanged, although mode has already been switched.
		/// </summary>
		public void afhovg(iodgki entry, int kind)
		{
			mode = iodiil.agynah(11);
			entry.gmyevg(level);
			entry.gmyevf(kind);
			entry.xhomjx(context);
			switch (kind)
			{
			case 0:
				alternateEntry = entry;
				break;
			case 1:
				mainEntry = entry;
				break;
			case 2:
				firstSplitEntry = entry;
				break;
			case 4:
				secondSplitEntry = entry;
				break;
			}
		}

		/// <summary>
		/// Builds a new entry from content at the current level; the kind codes map to slots the
		/// same way as in afhovg.
		/// </summary>
		public void afhovh(iodgfs content, int kind)
		{
			mode = iodiil.agynah(11);
			switch (kind)
			{
			case 1:
				mainEntry = new iodgki(context, content, level, kind);
				break;
			case 0:
				alternateEntry = new iodgki(context, content, level, kind);
				break;
			case 2:
				firstSplitEntry = new iodgki(context, content, level, kind);
				break;
			case 4:
				secondSplitEntry = new iodgki(context, content, level, kind);
				break;
			}
		}

		public void xhomjv(bool enabled)
		{
		}

		public void xhomjw(bool enabled)
		{
		}

		/// <summary>
		/// Replaces the context and passes it to every non-null entry, so all entries share one
		/// owner.
		/// </summary>
		public void xhomjx(iodgkv owner)
		{
			context = owner;
			if (mainEntry != null)
			{
				mainEntry.xhomjx(context);
			}
			if (alternateEntry != null)
			{
				alternateEntry.xhomjx(context);
			}
			if (firstSplitEntry != null)
			{
				firstSplitEntry.xhomjx(context);
			}
			if (secondSplitEntry != null)
			{
				secondSplitEntry.xhomjx(context);
			}
		}

		public void afhovi(int entryLevel)
		{
			level = entryLevel;
			if (mainEntry != null)
			{
				mainEntry.gmyevg(level);
			}
			if (alternateEntry != null)
			{
				alternateEntry.gmyevg(level);
			}
			if (firstSplitEntry != null)
			{
				firstSplitEntry.gmyevg(level);
			}
			if (secondSplitEntry != null)
			{
				secondSplitEntry.gmyevg(level);
			}
		}

		/// <summary>
		/// In the mode compared against iodiil.agynah(0), only mainEntry is written. In the mode
		/// that afhovg, afhovh and afhove set, present entries are written in a fixed order:
		/// alternate, first split, second split, then main. Any other mode writes nothing.
		/// </summary>
		public void xrmycy(Stream stream)
		{
			if (mode == iodiil.agynah(0))
			{
				mainEntry.xrmycy(stream);
				return;
			}
			if (mode != iodiil.agynah(11))
			{
				return;
			}
			if (alternateEntry != null)
			{
				alternateEntry.xrmycy(stream);
			}
			if (firstSplitEntry != null)
			{
				firstSplitEntry.xrmycy(stream);
			}
			if (secondSplitEntry != null)
			{
				secondSplitEntry.xrmycy(stream);
			}
			if (mainEntry != null)
			{
				mainEntry.xrmycy(stream);
			}
		}
	}
}
