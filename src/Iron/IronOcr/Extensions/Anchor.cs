/*
 * Anchor is a phrase element that also holds a name and a reference string. Its constructors pass
 * their arguments to the base phrase. When it is built from another Anchor, it also copies that
 * anchor's name and reference. Url parses the reference into a Uri when it is asked for, and gives
 * null if parsing fails.
 */
namespace IronOcr.Extensions
{
	internal sealed class Anchor : iodggp
	{
		protected string name;
		protected string reference;
		/// <summary>
		/// A fixed element-type code, reported through the yteanw override.
		/// </summary>
		private readonly int elementType = iodiil.agynah(52);
		public Anchor()
			: base(iodiil.agynaj(21))
		{
		}
		public Anchor(float leading)
			: base(leading)
		{
		}
		public Anchor(iodgfh chunk)
			: base(chunk)
		{
		}
		public Anchor(string text)
			: base(text)
		{
		}
		/// <summary>
		/// The name and reference are copied only when the source phrase is itself an Anchor, and
		/// any other phrase contributes only its base content.
		/// </summary>
		public Anchor(iodggp phrase)
			: base(phrase)
		{
			Anchor other = phrase as Anchor;
			if (other!= null)
			{
				Name = other.name;
				Reference = other.reference;
			}
		}
		public Anchor(string text,iodgfn font)
			: base(text, font)
		{
		}
		public Anchor(float leading,iodgfh chunk)
			: base(leading, chunk)
		{
		}
		public Anchor(float leading,string text)
			: base(leading, text)
		{
		}
		public Anchor(float leading,string text,iodgfn font)
			: base(leading, text, font)
		{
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
		public string Reference
		{
			get
			{
				return reference;
			}
			set
			{
				reference = value;
			}
		}
		public override int yteanw
		{
			get
			{
				return elementType;
			}
		}
		/// <summary>
		/// A null or malformed reference makes the Uri constructor throw, and the catch turns any
		/// such exception into a null result.
		/// </summary>
		public System.Uri Url
		{
			get
			{
				try
				{
					return new System.Uri(reference);
				}
				catch
				{
					return null;
				}
			}
		}
	}
}
