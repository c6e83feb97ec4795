/*
 * Describes a font as a family plus style, weight and stretch, and chooses between two actor calls
 * when executed. The static constructor fills the suffix list before the class is first used.
 * Execute then checks the family name against that list to pick the call.
 */
using System;
using IronOcr.Assets;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class FontCommand : ScribeCommandBase, IScribeCommand
	{
		/// <summary>
		/// Built once per type from table strings. It is read only in Execute.
		/// </summary>
		private static readonly string[] suffixes;

		private string family;

		private TextFontStyle style;

		private TextFontWeight weight;

		private TextFontStretch stretch;

		/// <summary>
		/// Style, weight and stretch all default to Normal.
		/// </summary>
		public FontCommand(string family) : this(family, TextFontStyle.Normal, TextFontWeight.Normal, TextFontStretch.Normal)
		{
		}

		public FontCommand(string family, TextFontStyle style, TextFontWeight weight, TextFontStretch stretch) : base()
		{
			Guard.NotNull("fontFamilyValue", family);
			this.Family = family;
			this.Style = style;
			this.Weight = weight;
			this.Stretch = stretch;
		}

		public string Family
		{
			get
			{
				return this.family;
			}
			set
			{
				this.family = value;
			}
		}

		public TextFontStyle Style
		{
			get
			{
				return this.style;
			}
			set
			{
				this.style = value;
			}
		}

		public TextFontWeight Weight
		{
			get
			{
				return this.weight;
			}
			set
			{
				this.weight = value;
			}
		}

		public TextFontStretch Stretch
		{
			get
			{
				return this.stretch;
			}
			set
			{
				this.stretch = value;
			}
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor == null)
			{
				return;
			}
			// The comparison is ordinal and ignores case, and the first matching suffix ends the
			// loop. On a match only the family name reaches the actor, and style, weight and
			// stretch are dropped. With no match, the call falls through to SetFont with all four
			// values.
			foreach (string suffix in FontCommand.suffixes)
			{
				if (this.Family.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
				{
					actor.SetFontFamily(this.Family);
					return;
				}
			}
			actor.SetFont(this.Family, this.Style, this.Weight, this.Stretch);
		}

		static FontCommand()
		{
			FontCommand.suffixes = new string[]
			{
				StringTable.Get("", 59946),
				StringTable.Get("", 57877),
				StringTable.Get("", 57370),
				StringTable.Get("", 60692),
				StringTable.Get("", 59353)
			};
		}
	}
}
