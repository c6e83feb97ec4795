/*
 * Abstract base for writers that hold a context, given at construction and replaceable through
 * xhomjx, plus two flags. cqxeez reports the flag set by xhomjw, not the one set by xhomjv. The
 * static constructor builds four byte arrays once. Each array is sized and filled from
 * iodiil.agynah lookups, and all subclasses share them as public static fields.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal abstract class iodgid : iodgia, iodggd
	{
		public const double irxjpg = 20.0;

		public static readonly byte[] irxjph;

		public static readonly byte[] irxjpi;

		public static readonly byte[] irxjpj;

		public static readonly byte[] irxjpk;

		protected iodgkv irxjpl;

		protected bool irxjpm;

		public bool irxjpn;

		protected iodgid(iodgkv context)
		{
			irxjpl = context;
		}

		public abstract void xrmycy(Stream output);

		public byte[] cqxeeu(int value)
		{
			return iodgfk.bdjutg(value.ToString());
		}

		/// <summary>
		/// Virtual, so subclasses may override it; the base version returns the flag written by
		/// xhomjw.
		/// </summary>
		public virtual bool cqxeez()
		{
			return irxjpn;
		}

		public virtual void xhomjv(bool value)
		{
			irxjpm = value;
		}

		public virtual void xhomjw(bool value)
		{
			irxjpn = value;
		}

		public virtual void xhomjx(iodgkv context)
		{
			irxjpl = context;
		}

		static iodgid()
		{
			byte[] first = new byte[iodiil.agynah(0)];
			first[iodiil.agynah(1)] = (byte)iodiil.agynah(155);
			irxjph = first;
			byte[] second = new byte[iodiil.agynah(0)];
			second[iodiil.agynah(1)] = (byte)iodiil.agynah(153);
			irxjpi = second;
			byte[] third = new byte[iodiil.agynah(0)];
			third[iodiil.agynah(1)] = (byte)iodiil.agynah(44);
			irxjpj = third;
			byte[] fourth = new byte[iodiil.agynah(0)];
			fourth[iodiil.agynah(1)] = (byte)iodiil.agynah(241);
			irxjpk = fourth;
		}
	}
}
