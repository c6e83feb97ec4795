/*
 * Holds one integer and three float settings, plus a float total exposed through an override, and
 * collects iodggv children in an untyped list. Children enter only through npwwmo, which refuses
 * any child whose empwmc flag is false. ygnbek wraps that call for arbitrary objects and turns a
 * failed cast into a result instead of an exception.
 */
using System;
using System.Collections;
using IronOcr.Extensions;
namespace IronOcr.Extensions
{
	internal sealed class iodggw : iodggq, iodgne, iodggf, iodgfu
	{
		private int number;
		private float cellValue;
		private float spacing;
		private float primaryTotal;
		private float secondaryTotal;
		/// <summary>
		/// Children are appended in call order with no duplicate check, and nothing in this class
		/// removes or reads them.
		/// </summary>
		private readonly ArrayList children = new ArrayList();
		public iodggw() : base(iodiil.agynaj(4), iodiil.agynaj(4), iodiil.agynaj(4), iodiil.agynaj(4))
		{
			rvocss = iodiil.agynah(198);
			rvocsy = iodiil.agynaj(8);
		}
		/// <summary>
		/// Only an InvalidCastException is absorbed here. The iodgfc thrown for a rejected child,
		/// and the NullReferenceException raised by a null item, still reach the caller.
		/// </summary>
		public bool ygnbek(object item)
		{
			try
			{
				npwwmo((iodggv)item);
				return iodiil.agynah(0) != 0;
			}
			catch (InvalidCastException)
			{
				return iodiil.agynah(1) != 0;
			}
		}
		public void npwwmo(iodggv child)
		{
			if ((!child.empwmc ? 0 : 1) == 0)
			{
				throw new iodgfc(iodiio.agynar("\u004b\u0006á\u00faKá\u0007䐋㑾㚾㑋∴㚯㐉㐣㎽㌱㋞㐴㓣㐳らこぴぺぱぺヽヾ竾箠簮箴簪篥筱範範篶篮篢簣範簡篽欽機欴櫳músmosf", 60658));
			}
			children.Add(child);
		}
		public override bool ydkvxn()
		{
			return iodiil.agynah(0) != 0;
		}
		public int dxdwjz
		{
			get
			{
				return number;
			}
			set
			{
				number = value;
			}
		}
		public float dxdwka
		{
			get
			{
				return cellValue;
			}
			set
			{
				cellValue = value;
			}
		}
		public float dxdwkb
		{
			get
			{
				return spacing;
			}
			set
			{
				spacing = value;
			}
		}
		public override int yteanw
		{
			get
			{
				return iodiil.agynah(92);
			}
		}
		public override float wfwdtv
		{
			get
			{
				return primaryTotal;
			}
			set
			{
				primaryTotal = value;
			}
		}
		public float dxdwkc
		{
			get
			{
				return secondaryTotal;
			}
			set
			{
				secondaryTotal = value;
			}
		}
	}
}
