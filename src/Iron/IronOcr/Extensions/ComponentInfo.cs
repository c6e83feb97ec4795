/*
 * Holds descriptive data about one component as a plain mutable record: fifteen private fields,
 * each exposed through a public property whose getter returns the field and whose setter
 * overwrites it, with no checks or side effects.
 */
using System;
namespace IronOcr.Extensions
{
	/// <summary>
	/// No property reads or changes any other, so IsEnabled, IsAvailable and State can be set
	/// independently in any combination.
	/// </summary>
	internal sealed class ComponentInfo
	{
		/// <summary>
		/// Until set, each field holds its type's default value, so the strings and Version start
		/// as null and both flags start as false.
		/// </summary>
		private iodfmp kind;
		private string name;
		private string displayName;
		private string description;
		private bool isEnabled;
		private iodfnf state;
		private bool isAvailable;
		private Version version;
		private string detail1;
		private string detail2;
		private string detail3;
		private string detail4;
		private string detail5;
		private string detail6;
		private string detail7;
		public iodfmp Kind
		{
			get
			{
				return kind;
			}
			set
			{
				kind = value;
			}
		}
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		public string DisplayName
		{
			get
			{
				return displayName;
			}
			set
			{
				displayName = value;
			}
		}
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}
		public bool IsEnabled
		{
			get
			{
				return isEnabled;
			}
			set
			{
				isEnabled = value;
			}
		}
		public iodfnf State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}
		public bool IsAvailable
		{
			get
			{
				return isAvailable;
			}
			set
			{
				isAvailable = value;
			}
		}
		/// <summary>
		/// The setter stores the given reference as is, null included, and the getter returns that
		/// same instance.
		/// </summary>
		public Version Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}
		/// <summary>
		/// Detail1 through Detail7 behave identically, each keeping whatever string it was last
		/// given, null or empty included.
		/// </summary>
		public string Detail1
		{
			get
			{
				return detail1;
			}
			set
			{
				detail1 = value;
			}
		}
		public string Detail2
		{
			get
			{
				return detail2;
			}
			set
			{
				detail2 = value;
			}
		}
		public string Detail3
		{
			get
			{
				return detail3;
			}
			set
			{
				detail3 = value;
			}
		}
		public string Detail4
		{
			get
			{
				return detail4;
			}
			set
			{
				detail4 = value;
			}
		}
		public string Detail5
		{
			get
			{
				return detail5;
			}
			set
			{
				detail5 = value;
			}
		}
		public string Detail6
		{
			get
			{
				return detail6;
			}
			set
			{
				detail6 = value;
			}
		}
		public string Detail7
		{
			get
			{
				return detail7;
			}
			set
			{
				detail7 = value;
			}
		}
	}
}
