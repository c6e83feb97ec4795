/*
 * Collects groups of three integers from named callbacks and stores each complete group as an
 * iodgfd under a counter key. ykdiqe routes each item's value by its lbqpfw name to a
 * range-checked setter. ykdiqc, for one code, and ykdiqd call StoreEntry, which saves the group to
 * the owner's target and/or the local table depending on two owner flags, then calls ykdiqi and
 * steps the counter. rfdqgl reads the table back.
 */
using System.Collections;
using System.Runtime.CompilerServices;

namespace IronOcr.Extensions
{
	internal sealed partial class iodgjo : iodgjn
	{
		/// <summary>
		/// Keys are entryIndex values as decimal strings, and a repeated key overwrites the earlier
		/// entry.
		/// </summary>
		private Hashtable entries;

		private int entryIndex;

		private int thirdValue = -1;

		private int rangeStart = iodiil.agynah(53);

		private int rangeEnd = iodiil.agynah(53);

		private int secondValue = -1;

		private iodgjd entryTarget;

		private int firstValue = -1;

		private int extraValue = -1;

		public iodgjo()
			: base((iodgje)null)
		{
			entries = new Hashtable();
			entryIndex = iodiil.agynah(1);
		}

		public iodgjo(iodgje owner)
			: base(owner)
		{
			entries = new Hashtable();
			entryTarget = owner.lbgelh();
			ykdiqi();
			entryIndex = iodiil.agynah(1);
		}

		private void StoreEntry()
		{
			// A value of -1 marks one not yet set; an incomplete group is dropped, but ykdiqi and
			// the counter step still run.
			if (firstValue != -1 && secondValue != -1 && thirdValue != -1)
			{
				if (ibloqu.lbgelw())
				{
					entryTarget.itptfn(entryIndex.ToString(), new iodgfd(firstValue, secondValue, thirdValue));
				}
				if (ibloqu.lbgelv())
				{
					entries[entryIndex.ToString()] = new iodgfd(firstValue, secondValue, thirdValue);
				}
			}
			ykdiqi();
			entryIndex += iodiil.agynah(0);
		}

		private void SetThirdValue(int value)
		{
			// Out-of-range values are ignored, so the previous value stays in place.
			if (value >= iodiil.agynah(1) && value <= iodiil.agynah(53))
			{
				thirdValue = value;
			}
		}

		private void SetSecondValue(int value)
		{
			if (value >= iodiil.agynah(1) && value <= iodiil.agynah(53))
			{
				secondValue = value;
			}
		}

		private void SetFirstValue(int value)
		{
			if (value >= iodiil.agynah(1) && value <= iodiil.agynah(53))
			{
				firstValue = value;
			}
		}

		private void SetRangeStart(int value)
		{
			if (value >= iodiil.agynah(1) && value <= iodiil.agynah(53))
			{
				rangeStart = value;
				// Setting the start below the upper bound resets the end to that bound, so only
				// one side of the range is narrowed at a time.
				if (value < iodiil.agynah(53))
				{
					rangeEnd = iodiil.agynah(53);
				}
			}
		}

		private void SetExtraValue(int value)
		{
			// Unlike the other setters, an out-of-range value resets this to -1 instead of being
			// ignored.
			if (value >= -1 && value <= iodiil.agynah(198))
			{
				extraValue = value;
			}
			else
			{
				extraValue = -1;
			}
		}

		private void SetRangeEnd(int value)
		{
			if (value >= iodiil.agynah(1) && value <= iodiil.agynah(53))
			{
				rangeEnd = value;
				if (value < iodiil.agynah(53))
				{
					rangeStart = iodiil.agynah(53);
				}
			}
		}

		public override bool ykdiqb()
		{
			return iodiil.agynah(0) != 0;
		}

		public iodgfd rfdqgl(string key)
		{
			// Hashtable returns null for a key that was never stored.
			return (iodgfd)entries[key];
		}

		public override bool ykdiqc(int bllc)
		{
			// Only the low 16 bits of bllc are compared.
			if ((ushort)bllc == iodiil.agynah(153))
			{
				StoreEntry();
			}
			return iodiil.agynah(0) != 0;
		}

		public override bool ykdiqd()
		{
			StoreEntry();
			return iodiil.agynah(0) != 0;
		}

		public override bool ykdiqe(iodgjy blll)
		{
			if (blll.lbqpfw.Equals(iodiio.agynar("", 60426)))
			{
				SetThirdValue(blll.osbmnu());
			}
			if (blll.lbqpfw.Equals(iodiio.agynar("", 59551)))
			{
				SetFirstValue(blll.osbmnu());
			}
			if (blll.lbqpfw.Equals(iodiio.agynar("", 62067)))
			{
				SetSecondValue(blll.osbmnu());
			}
			if (blll.lbqpfw.Equals(iodiio.agynar("", 59540)))
			{
				SetRangeStart(blll.osbmnu());
			}
			if (blll.lbqpfw.Equals(iodiio.agynar("", 60854)))
			{
				SetRangeEnd(blll.osbmnu());
			}
			return iodiil.agynah(0) != 0;
		}

		public override bool ykdiqf()
		{
			return iodiil.agynah(0) != 0;
		}

		public override bool ykdiqg()
		{
			return iodiil.agynah(0) != 0;
		}
	}
}
