/*
 * Declares an abstract base with two abstract operations: one renders an Image from a foreground
 * and background color, and the other produces an iodggq from a target and two iodgfd values.
 * bidjdo allocates a result from the target, fills it through the abstract producer, and attaches
 * the output to it. bidjdn passes that filled result through iodgfx.rngseo. The remaining members
 * are plain settable properties over protected fields.
 */
using System.Drawing;

namespace IronOcr.Extensions
{
	abstract class iodglq
	{
		/// <summary>
		/// The twelve constants take the distinct values 1 through 12, but they are not declared in
		/// numeric order.
		/// </summary>
		public const int njtpyc = 12;
		public const int njtpyd = 9;
		public const int njtpye = 11;
		public const int njtpyf = 10;
		public const int njtpyg = 1;
		public const int njtpyh = 2;
		public const int njtpyi = 8;
		public const int njtpyj = 7;
		public const int njtpyk = 5;
		public const int njtpyl = 6;
		public const int njtpym = 3;
		public const int njtpyn = 4;
		public abstract Image yigvcq(Color foreColor, Color backColor);
		public abstract iodggq yigvcr(iodgny target, iodgfd first, iodgfd second);
		public iodgfx bidjdn(iodgny target, iodgfd first, iodgfd second)
		{
			// This builds on bidjdo, so a subclass only has to implement yigvcr to support both
			// entry points.
			return iodgfx.rngseo(bidjdo(target, first, second));
		}
		public iodgqw bidjdo(iodgny target, iodgfd first, iodgfd second)
		{
			// The result is created before yigvcr runs so that yigvcr gets it as its target and
			// can work on it before its own output is attached.
			iodgqw result = target.jjyfzg(iodiil.agynaj(4), iodiil.agynaj(4));
			iodggq output = yigvcr(result, first, second);
			// The output is stored on the same object that was passed to yigvcr, so the caller
			// gets back one object that holds both.
			result.cquwlf = output;
			return result;
		}
		public string wsbkou
		{
			get
			{
				return njtpyo;
			}
			set
			{
				njtpyo = value;
			}
		}
		public float wsbkov
		{
			get
			{
				return njtpyp;
			}
			set
			{
				njtpyp = value;
			}
		}
		public float wsbkow
		{
			get
			{
				return njtpyq;
			}
			set
			{
				njtpyq = value;
			}
		}
		public bool wsbkox
		{
			get
			{
				return njtpyr;
			}
			set
			{
				njtpyr = value;
			}
		}
		/// <summary>
		/// This is the only virtual property. Its backing field starts as an empty string rather
		/// than null.
		/// </summary>
		public virtual string wsbkpk
		{
			get
			{
				return njtpys;
			}
			set
			{
				njtpys = value;
			}
		}
		public int wsbkoy
		{
			get
			{
				return njtpyt;
			}
			set
			{
				njtpyt = value;
			}
		}
		public bool wsbkoz
		{
			get
			{
				return njtpyu;
			}
			set
			{
				njtpyu = value;
			}
		}
		public iodgmb wsbkpa
		{
			get
			{
				return njtpyv;
			}
			set
			{
				njtpyv = value;
			}
		}
		public bool wsbkpb
		{
			get
			{
				return njtpyw;
			}
			set
			{
				njtpyw = value;
			}
		}
		public bool wsbkpc
		{
			get
			{
				return njtpyx;
			}
			set
			{
				njtpyx = value;
			}
		}
		public float wsbkpd
		{
			get
			{
				return njtpyy;
			}
			set
			{
				njtpyy = value;
			}
		}
		public float wsbkpe
		{
			get
			{
				return njtpyz;
			}
			set
			{
				njtpyz = value;
			}
		}
		public float wsbkpf
		{
			get
			{
				return njtpza;
			}
			set
			{
				njtpza = value;
			}
		}
		public bool wsbkpg
		{
			get
			{
				return njtpzb;
			}
			set
			{
				njtpzb = value;
			}
		}
		public int wsbkph
		{
			get
			{
				return njtpzc;
			}
			set
			{
				njtpzc = value;
			}
		}
		public float wsbkpi
		{
			get
			{
				return njtpzd;
			}
			set
			{
				njtpzd = value;
			}
		}
		public abstract iodggq wsbkpj
		{
			get;
		}
		/// <summary>
		/// The fields are protected, so subclasses can read and write them without going through
		/// the properties. Every field except njtpys starts at its type's default value.
		/// </summary>
		protected string njtpyo;
		protected float njtpyp;
		protected float njtpyq;
		protected bool njtpyr;
		protected string njtpys = string.Empty;
		protected int njtpyt;
		protected bool njtpyu;
		protected iodgmb njtpyv;
		protected bool njtpyw;
		protected bool njtpyx;
		protected float njtpyy;
		protected float njtpyz;
		protected float njtpza;
		protected bool njtpzb;
		protected int njtpzc;
		protected float njtpzd;
	}
}
