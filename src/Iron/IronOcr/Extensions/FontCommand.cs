/*
 * Describes a font by name, style, weight and stretch, and picks one of two visitor calls when
 * visited. If the name ends with any entry of NameSuffixes, ignoring case, only the name goes to
 * tblimj; otherwise all four values go to tblimk.
 */
using System;

namespace IronOcr.Extensions
{
	internal sealed class FontCommand : iodhfk, iodgyp
	{
		private static readonly string[] NameSuffixes = new string[]
		{
			iodiio.agynar("", 58379),
			iodiio.agynar("", 62417),
			iodiio.agynar("", 58527),
			iodiio.agynar("", 60736),
			iodiio.agynar("", 58250)
		};

		private string _name;
		private iodhgk _style;
		private iodhgl _weight;
		private iodhgj _stretch;

		/// <summary>
		/// The one-argument form fills style, weight and stretch with iodiil.agynah values cast to
		/// their types.
		/// </summary>
		public FontCommand(string name) : this(name, (iodhgk)iodiil.agynah(8), (iodhgl)iodiil.agynah(2702), (iodhgj)iodiil.agynah(0))
		{
		}

		public FontCommand(string name, iodhgk style, iodhgl weight, iodhgj stretch)
		{
			// The constructor passes the name to iodhcv.routrs before any field is set; the Name
			// setter skips that call.
			iodhcv.routrs(iodiio.agynar("", 61906), name);
			this.Style = style;
			this.Weight = weight;
			this.Stretch = stretch;
			this.Name = name;
		}

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public iodhgk Style
		{
			get
			{
				return this._style;
			}
			set
			{
				this._style = value;
			}
		}

		public iodhgl Weight
		{
			get
			{
				return this._weight;
			}
			set
			{
				this._weight = value;
			}
		}

		public iodhgj Stretch
		{
			get
			{
				return this._stretch;
			}
			set
			{
				this._stretch = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor == null)
			{
				return;
			}
			// Every match leads to the same tblimj call, so the order of the suffixes does not
			// change the result.
			foreach (string suffix in FontCommand.NameSuffixes)
			{
				if (this.Name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
				{
					visitor.tblimj(this.Name);
					return;
				}
			}
			visitor.tblimk(this.Name, this.Style, this.Weight, this.Stretch);
		}
	}
}
