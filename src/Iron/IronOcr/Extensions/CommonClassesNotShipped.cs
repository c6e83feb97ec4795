/*
 * Turns encoding choices into keyed iodgok dictionaries. ImageEncodingSettings holds a mode and a
 * parameter, and its Dictionary getter builds a new dictionary on each read, picking entries by
 * the mode offset by iodiil.agynah(0). OptionDictionary is an iodgok that starts with one entry;
 * each of its two setters adds or removes a single key.
 */
#pragma warning disable 1591

namespace IronOcr.Extensions
{
	internal sealed class ImageEncodingSettings
	{
		/// <summary>
		/// The switch tests mode minus iodiil.agynah(0), so the case a constant selects depends on
		/// that offset as well as on the constant.
		/// </summary>
		public const int Mode6 = 6;

		public const int Mode5 = 5;

		public const int Mode11 = 11;

		public const int Mode16 = 16;

		public const int Mode13 = 13;

		public const int Mode7 = 7;

		public const int Mode14 = 14;

		public const int Mode9 = 9;

		public const int Mode8 = 8;

		public const int Mode10 = 10;

		public const int Mode4 = 4;

		public const int Mode2 = 2;

		public const int Mode3 = 3;

		public const int Mode1 = 1;

		public const int Mode15 = 15;

		public const int Mode12 = 12;

		protected int parameter;

		protected int mode;

		/// <summary>
		/// Chains through the one-argument constructor, so both the default mode and the default
		/// parameter come from iodiil.agynah.
		/// </summary>
		public ImageEncodingSettings() : this(iodiil.agynah(7))
		{
		}

		public ImageEncodingSettings(int mode) : this(mode, iodiil.agynah(0))
		{
		}

		/// <summary>
		/// Neither value is checked; a mode whose offset matches no case still builds, and its
		/// dictionary holds only the constructor's entry.
		/// </summary>
		public ImageEncodingSettings(int mode, int parameter)
		{
			this.parameter = parameter;
			this.mode = mode;
		}

		public int Parameter
		{
			get
			{
				return this.parameter;
			}
		}

		public iodgok Dictionary
		{
			get
			{
				// A new instance is built on each read, so changes a caller makes to the returned
				// dictionary do not carry into later reads.
				iodgok result = new iodgok(iodgph.sgoler);
				// Every case stores parameter under sgokoj; the cases differ in the sgolbs value
				// and in which of sgokpl, sgokvw and sgokpf they add.
				switch (this.mode - iodiil.agynah(0))
				{
				// Cases 0 to 3 combine two choices: sgokpl is sgolga or sgoksz, and sgokvw is
				// sgokxm or sgoktu. For example, case 3 takes sgoksz and sgoktu.
				case 0:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgolcp);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpl, iodgph.sgolga);
					result.rrvgvv(iodgph.sgokvw, iodgph.sgokxm);
					break;
				case 1:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgolcp);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpl, iodgph.sgoksz);
					result.rrvgvv(iodgph.sgokvw, iodgph.sgokxm);
					break;
				case 2:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgolcp);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpl, iodgph.sgolga);
					result.rrvgvv(iodgph.sgokvw, iodgph.sgoktu);
					break;
				case 3:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgolcp);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpl, iodgph.sgoksz);
					result.rrvgvv(iodgph.sgokvw, iodgph.sgoktu);
					break;
				// Cases 4 and 5 leave out sgokvw; cases 6 and 7 leave out sgokpl.
				case 4:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgoklv);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpl, iodgph.sgolga);
					break;
				case 5:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgoklv);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpl, iodgph.sgoksz);
					break;
				case 6:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgokma);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokvw, iodgph.sgoktu);
					break;
				case 7:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgokma);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokvw, iodgph.sgokxm);
					break;
				// Cases 8 to 11 and 13 to 15 each store a different iodiil.agynah value under
				// sgokpf.
				case 8:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgolha);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpf, new iodgpk(iodiil.agynah(1)));
					break;
				case 9:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgolha);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpf, new iodgpk(iodiil.agynah(57)));
					break;
				case 10:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgolha);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpf, new iodgpk(iodiil.agynah(56)));
					break;
				case 11:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgolha);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpf, new iodgpk(iodiil.agynah(54)));
					break;
				case 12:
					// Case 12 adds only sgolbs and sgokoj.
					result.rrvgvv(iodgph.sgolbs, iodgph.sgokpj);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					break;
				case 13:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgoksr);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpf, new iodgpk(iodiil.agynah(1)));
					break;
				case 14:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgoksr);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpf, new iodgpk(iodiil.agynah(54)));
					break;
				case 15:
					result.rrvgvv(iodgph.sgolbs, iodgph.sgoksr);
					result.rrvgvv(iodgph.sgokoj, new iodgpk(this.parameter));
					result.rrvgvv(iodgph.sgokpf, new iodgpk(iodiil.agynah(2774)));
					break;
				}
				// An offset outside 0 to 15 reaches this return with only the entry that the
				// iodgok constructor sets up.
				return result;
			}
		}

		public int Mode
		{
			get
			{
				return this.mode;
			}
		}
	}

	internal sealed class OptionDictionary : iodgok
	{
		public OptionDictionary()
		{
			// Each instance starts with sgolbs set to sgoleu, before either setter runs.
			this.rrvgvv(iodgph.sgolbs, iodgph.sgoleu);
		}

		public bool FirstOption
		{
			set
			{
				// True stores sgokfs under sgoktu; false calls rrvgvx to remove the key.
				if (value)
				{
					this.rrvgvv(iodgph.sgoktu, iodgns.sgokfs);
				}
				else
				{
					this.rrvgvx(iodgph.sgoktu);
				}
			}
		}

		public bool SecondOption
		{
			set
			{
				// Works the same way as FirstOption, but on the sgokux key.
				if (value)
				{
					this.rrvgvv(iodgph.sgokux, iodgns.sgokfs);
				}
				else
				{
					this.rrvgvx(iodgph.sgokux);
				}
			}
		}
	}
}
