/*
 * Serializes a keyed collection of iodgkn entries, with a parameters object, to a stream. iodgkl
 * stores entries in a Hashtable keyed by each entry's ccjfiq() value and also keeps a mode number
 * and an optional extra text. Its xrmycy method first adds a size entry and some conditional
 * entries, and passes results of key lookups to its iodgkm. It then writes header text, the
 * reference, the parameters, the mode text, every entry, the extra text if any, and finally calls
 * gxxwxc.ritapz. iodgkm holds four values fixed at construction plus settable flags and settings.
 */
using System;
using System.IO;
using System.Collections;

namespace IronOcr.Extensions
{
	internal sealed class iodgkl : iodgic
	{
		public const int gxxwxm = 19;

		public const int gxxwxn = 14;

		public const int gxxwxo = 13;

		public const int gxxwxp = 17;

		public const int gxxwxq = 22;

		public const int gxxwxr = 16;

		public const int gxxwxs = 4;

		public const int gxxwxt = 23;

		public const int gxxwxu = 3;

		public const int gxxwxv = 0;

		public const int gxxwxw = 9;

		public const int gxxwxx = 15;

		public const int gxxwxy = 20;

		public const int gxxwxz = 10;

		public const int gxxwya = 7;

		public const int gxxwyb = 75;

		public const int gxxwyc = 1;

		public const int gxxwyd = 2;

		public const int gxxwye = 18;

		public const int gxxwyf = 12;

		public const int gxxwyg = 8;

		public const int gxxwyh = 5;

		public const int gxxwyi = 6;

		public const int gxxwyj = 2;

		public const int gxxwyk = 5;

		public const int gxxwyl = 3;

		public const int gxxwym = 0;

		public const int gxxwyn = 4;

		public const int gxxwyo = 10;

		public const int gxxwyp = 6;

		public const int gxxwyq = 9;

		public const int gxxwyr = 7;

		public const int gxxwys = 8;

		public const int gxxwyt = 1;

		/// <summary>
		/// Shared with the caller, so the flags set on it during xrmycy persist after the write.
		/// </summary>
		private readonly iodgkm parameters;

		private readonly Hashtable entries;

		/// <summary>
		/// Assigned from gxxwxc.ritapx() at the start of each xrmycy call rather than at
		/// construction.
		/// </summary>
		private int reference;

		private readonly int size;

		private int mode;

		private string extraText = string.Empty;

		public iodgkl(int value, iodgkm decodeParameters)
		{
			size = value;
			entries = new Hashtable();
			parameters = decodeParameters;
		}

		/// <summary>
		/// Calls xhomjx with gxxwxc before storing; an entry whose ccjfiq() matches an existing key
		/// replaces it.
		/// </summary>
		public void vuyahy(iodgkn entry)
		{
			entry.xhomjx(gxxwxc);
			entries[entry.ccjfiq()] = entry;
		}

		public void vuyahz(string text)
		{
			extraText = text;
		}

		/// <summary>
		/// Expected range 0 to 10; any other value writes the same text as 0.
		/// </summary>
		public void vuyaia(int value)
		{
			mode = value;
		}

		public override void xrmycy(Stream output)
		{
			reference = gxxwxc.ritapx();
			// Re-added on every write with the constructor's size, replacing any caller entry
			// stored under this key.
			entries[iodiio.agynar("", 59712)] = new iodgkn(iodiio.agynar("", 59712), (long)size);
			if (parameters.vgbgah())
			{
				entries[iodiio.agynar("", 59264)] = new iodgkn(iodiio.agynar("", 59264), iodiil.agynah(0) != 0);
			}
			if (gxxwxe)
			{
				entries[iodiio.agynar("", 58824)] = new iodgkn(iodiio.agynar("", 58824), iodiil.agynah(0) != 0);
			}
			// These lookups run after the inserts above, so they see both caller entries and the
			// ones just added; they must precede parameters.xrmycy, which writes the flags they
			// set.
			if (entries.ContainsKey(iodiio.agynar("", 57439)))
			{
				parameters.vgbgaf(iodiil.agynah(0) != 0);
			}
			if (entries.ContainsKey(iodiio.agynar("", 57612)))
			{
				parameters.vgbgag(iodiil.agynah(0) != 0);
			}
			WriteBytes(output, iodgid.irxjpk);
			WriteText(output, iodiio.agynar("", 63633));
			WriteText(output, iodiio.agynar("", 58745));
			WriteBytes(output, iarewn(reference));
			parameters.xrmycy(output);
			// Modes 2 to 5 share one first text and 6 to 9 another, each followed by the same four
			// second texts in order; for example, mode 7 writes the 59284 text, then the 63339
			// text.
			switch (mode)
			{
			case 0:
				WriteText(output, iodiio.agynar("", 61781));
				break;
			case 1:
				WriteText(output, iodiio.agynar("", 58248));
				break;
			case 2:
				WriteText(output, iodiio.agynar("", 58812));
				WriteText(output, iodiio.agynar("", 63092));
				break;
			case 3:
				WriteText(output, iodiio.agynar("", 58812));
				WriteText(output, iodiio.agynar("", 63339));
				break;
			case 4:
				WriteText(output, iodiio.agynar("", 58812));
				WriteText(output, iodiio.agynar("", 59184));
				break;
			case 5:
				WriteText(output, iodiio.agynar("", 58812));
				WriteText(output, iodiio.agynar("", 59598));
				break;
			case 6:
				WriteText(output, iodiio.agynar("", 59284));
				WriteText(output, iodiio.agynar("", 63092));
				break;
			case 7:
				WriteText(output, iodiio.agynar("", 59284));
				WriteText(output, iodiio.agynar("", 63339));
				break;
			case 8:
				WriteText(output, iodiio.agynar("", 59284));
				WriteText(output, iodiio.agynar("", 59184));
				break;
			case 9:
				WriteText(output, iodiio.agynar("", 59284));
				WriteText(output, iodiio.agynar("", 59598));
				break;
			case 10:
				WriteText(output, iodiio.agynar("", 59522));
				break;
			default:
				WriteText(output, iodiio.agynar("", 61781));
				break;
			}
			if (gxxwxd)
			{
				WriteText(output, iodiio.agynar("", 61550));
			}
			if (gxxwxc.ritapu().amcuxi())
			{
				output.WriteByte((byte)iodiil.agynah(50));
			}
			WriteBytes(output, iodgid.irxjpk);
			WriteText(output, iodiio.agynar("", 58002));
			// Hashtable enumeration order is not insertion order, so the order in which entries
			// are written is not fixed.
			foreach (iodgkn item in entries.Values)
			{
				item.xrmycy(output);
			}
			// The bracketed extra-text block is written only when vuyahz set a non-empty string.
			if (!extraText.Equals(string.Empty))
			{
				WriteBytes(output, iodgid.irxjpk);
				WriteText(output, iodiio.agynar("", 62819));
				WriteBytes(output, iodgid.irxjpj);
				WriteText(output, extraText);
				WriteBytes(output, iodgid.irxjph);
			}
			WriteBytes(output, iodgid.irxjph);
			gxxwxc.ritapz(output);
			WriteBytes(output, iodgid.irxjph);
		}

		/// <summary>
		/// Converts the text to bytes with iodgfk.bdjutg, then writes all of them.
		/// </summary>
		private static void WriteText(Stream output, string text)
		{
			WriteBytes(output, iodgfk.bdjutg(text));
		}

		private static void WriteBytes(Stream output, byte[] data)
		{
			output.Write(data, iodiil.agynah(1), data.Length);
		}
	}

	/// <summary>
	/// Holds settings for iodgkl; only the enabled flag is read back, through vgbgah.
	/// </summary>
	internal sealed class iodgkm : iodgic
	{
		public const int gxxwyy = 2;

		public const int gxxwyz = 1;

		public const int gxxwza = 0;

		public const int gxxwzb = 1;

		public const int gxxwzc = 0;

		public const int gxxwzd = 2;

		/// <summary>
		/// The four readonly values come only from the constructor; the remaining fields change
		/// through the setters below.
		/// </summary>
		private readonly int fourthValue;

		private bool firstFlag;

		private bool secondFlag;

		private readonly int secondValue;

		private readonly int thirdValue;

		private bool enabled;

		private readonly int firstValue;

		private int thirdSetting;

		private int firstSetting;

		private int secondSetting;

		public iodgkm(int first, int second, int third, int fourth)
		{
			firstValue = first;
			secondValue = second;
			thirdValue = third;
			fourthValue = fourth;
		}

		/// <summary>
		/// Called by iodgkl.xrmycy when a matching key is present, before the parameters are
		/// written.
		/// </summary>
		protected internal void vgbgaf(bool value)
		{
			firstFlag = value;
		}

		protected internal void vgbgag(bool value)
		{
			secondFlag = value;
		}

		/// <summary>
		/// iodgkl reads this during each write to decide whether to add an extra entry.
		/// </summary>
		public bool vgbgah()
		{
			return enabled;
		}

		public void vgbgai(bool value)
		{
			enabled = value;
		}

		public void vgbgaj(int value)
		{
			firstSetting = value;
		}

		public void vgbgak(int value)
		{
			secondSetting = value;
		}

		public void vgbgal(int value)
		{
			thirdSetting = value;
		}
	}
}
