/*
 * Holds a tagged run of bytes that can also be read and written as UTF-8 text. Text set through
 * vjjjrh is encoded into a new array, and reading it decodes that array again each time. Equality
 * needs the same Tag and byte-for-byte equal contents. The hash mixes a content-based hash of the
 * bytes with the tag's hash, so it agrees with Equals. ljsfwq hands out a copy, so callers cannot
 * change the stored bytes through it.
 */
using System;
using System.Collections;
using System.Text;

namespace IronOcr.Extensions
{
	internal sealed class iodhmf : iodhmb, IEquatable<iodhmb>
	{
		private byte[] sxkeoj;

		private Encoding sxkeok;

		private readonly iodhmd sxkeol;

		public iodhmd Tag
		{
			get
			{
				return sxkeol;
			}
		}

		public string vjjjrh
		{
			get
			{
				return sxkeok.GetString(sxkeoj);
			}
			set
			{
				sxkeoj = hdbyhp(value);
			}
		}

		public int vjjjri
		{
			get
			{
				return sxkeoj.Length;
			}
		}

		internal iodhmf(iodhmd avwt, byte[] avwu)
		{
			iodhnt.squbce(iodiio.agynar("", 59149), avwu);
			sxkeol = avwt;
			// Keeps the caller's array itself, not a copy, so later changes to that array show
			// through here.
			sxkeoj = avwu;
			sxkeok = Encoding.UTF8;
		}

		internal iodhmf(iodhmd avwv, string avww)
		{
			sxkeol = avwv;
			sxkeok = Encoding.UTF8;
			sxkeoj = hdbyhp(avww);
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return iodiil.agynah(0) != 0;
			}
			return Equals(obj as iodhmb);
		}

		public bool Equals(iodhmb other)
		{
			if (other == null)
			{
				return iodiil.agynah(1) != 0;
			}
			if ((object)this == (object)other)
			{
				return iodiil.agynah(0) != 0;
			}
			if (Tag != other.Tag)
			{
				return iodiil.agynah(1) != 0;
			}
			// Contents are read through ljsfwq, which for another iodhmf yields a fresh copy.
			byte[] array = other.ljsfwq();
			if (sxkeoj.Length != array.Length)
			{
				return iodiil.agynah(1) != 0;
			}
			for (int num = iodiil.agynah(1); num < sxkeoj.Length; num += iodiil.agynah(0))
			{
				if (sxkeoj[num] != array[num])
				{
					return iodiil.agynah(1) != 0;
				}
			}
			return iodiil.agynah(0) != 0;
		}

		public override int GetHashCode()
		{
			return StructuralComparisons.StructuralEqualityComparer.GetHashCode(sxkeoj) ^ Tag.GetHashCode();
		}

		public byte[] ljsfwq()
		{
			byte[] array = new byte[sxkeoj.Length];
			sxkeoj.CopyTo(array, iodiil.agynah(1));
			return array;
		}

		public override string ToString()
		{
			return vjjjrh;
		}

		private byte[] hdbyhp(string avwx)
		{
			int state;
			if (string.IsNullOrEmpty(avwx))
			{
				state = 0;
			}
			else
			{
				state = 1;
			}
			if (state == 0)
			{
				return new byte[iodiil.agynah(1)];
			}
			return sxkeok.GetBytes(avwx);
		}
	}
}
