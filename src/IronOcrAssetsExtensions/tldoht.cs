/*
 * Defines equality and hashing for a small class family, a value writer that dispatches on type,
 * and a wrapper over a native handle. Each subclass Equals checks reference identity, then type,
 * then its own field, and finally defers to the base mjflap check.
 */
using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
	internal partial class tlpzdf : tlpzce
	{
		public tlpzdg pwckmv
		{
			get
			{
				return odhmse;
			}
		}

		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return tlqbmv.cxgscu(0) != 0;
			}
			// The as-cast yields null for both a null obj and a different type, so both go to the
			// mismatch branch.
			tlpzdf other = obj as tlpzdf;
			if (other == null)
			{
				return tlqbmv.cxgscu(1) != 0;
			}
			return mjflap(other);
		}

		protected bool mjflap(tlpzdf other)
		{
			// object.Equals accepts null on either side, so two null odhmse values count as equal
			// and comparison continues to ifftxr.
			if (object.Equals(odhmse, other.odhmse) == true)
			{
				return ifftxr(other);
			}
			return tlqbmv.cxgscu(1) != 0;
		}

		public override int GetHashCode()
		{
			int num = base.GetHashCode();
			// A null odhmse leaves the base hash unchanged.
			if (odhmse != null)
			{
				num ^= odhmse.GetHashCode();
			}
			return num;
		}
	}
	internal sealed partial class tlpzdh : tlpzdf
	{
		public tlpzab ynktjz
		{
			get
			{
				return odhmsf;
			}
		}

		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return tlqbmv.cxgscu(0) != 0;
			}
			tlpzdh other = obj as tlpzdh;
			if (other == null)
			{
				return tlqbmv.cxgscu(1) != 0;
			}
			return umkdwi(other);
		}

		protected bool umkdwi(tlpzdh other)
		{
			// Unlike odhmse in the base, odhmsf is dereferenced directly, so it must be non-null.
			if (odhmsf.Equals(other.odhmsf) == true)
			{
				return mjflap(other);
			}
			return tlqbmv.cxgscu(1) != 0;
		}

		public override int GetHashCode()
		{
			return odhmsf.GetHashCode() ^ base.GetHashCode();
		}
	}
	internal sealed partial class tlpzdi : tlpzdf
	{
		public tlpzab hbhjow
		{
			get
			{
				return odhmsg;
			}
		}

		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return tlqbmv.cxgscu(0) != 0;
			}
			tlpzdi other = obj as tlpzdi;
			if (other == null)
			{
				return tlqbmv.cxgscu(1) != 0;
			}
			return iusebu(other);
		}

		protected bool iusebu(tlpzdi other)
		{
			if (odhmsg.Equals(other.odhmsg) == true)
			{
				return mjflap(other);
			}
			return tlqbmv.cxgscu(1) != 0;
		}

		public override int GetHashCode()
		{
			return odhmsg.GetHashCode() ^ base.GetHashCode();
		}
	}
	internal sealed class tlpzfh : tlpzgg
	{
		[Obsolete("Use version taking an Asn1Encodable arg instead")]
		public override void sxfofg(object value)
		{
			tlpzeq encodable;
			// A null value is written through cewxkt instead of raising an error.
			if (value == null)
			{
				cewxkt();
				return;
			}
			if ((encodable = (value as tlpzeq)) != null)
			{
				encodable.ykaoim(this);
				return;
			}
			// tlpzel values are converted by yodyof and then written like tlpzeq values.
			if (value is tlpzel)
			{
				((tlpzel)value).yodyof().ykaoim(this);
				return;
			}
			// Any other value type raises IOException.
			throw new IOException(tlpziq.toyflg(tlqbmy.cxgscu("", 61398), tlqbmv.cxgscu(1648)));
		}
	}
	internal sealed partial class tlqaby
	{
		private sealed class seaeqa : tlqaaq
		{
			static seaeqa()
			{
				// Runs once, before the type is first used.
				tlqaat.ldqllo();
			}

			public seaeqa(nint handle)
			{
				tmjiqe = handle;
			}

			protected override string yfqiog => tlqbmy.cxgscu("", 59162);

			public double PrimaryValue
			{
				get
				{
					// tlqabd.chncsp chooses which of two native function sets to call, and yfqioh
					// follows the same rule.
					if (tlqabd.chncsp == false)
					{
						return tlqaby.seaepz.mptncd.histqg(base.tmjiqe);
					}
					return tlqaby.seaepz.mptnce.wxsywt(base.tmjiqe);
				}
			}

			public double yfqioh
			{
				get
				{
					if (tlqabd.chncsp == false)
					{
						return tlqaby.seaepz.mptncd.histqh(base.tmjiqe);
					}
					return tlqaby.seaepz.mptnce.wxsywu(base.tmjiqe);
				}
			}
		}
	}
}
