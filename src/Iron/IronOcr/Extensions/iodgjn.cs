/*
 * Abstract base for handlers that receive callbacks (ykdiqb to ykdiqi) and broadcast events to
 * listeners. Every instance shares one listener list: xfkypt appends, xfkypv removes, and each
 * protected xfkypl to xfkyps method calls its matching iodgjm method on every listener in order,
 * then returns an iodiil.agynah result. An optional iodgje owner lives in ibloqu.
 */
using System.Collections;
using System.Runtime.CompilerServices;

namespace IronOcr.Extensions
{
	internal abstract class iodgjn
	{
		/// <summary>
		/// Static, so a listener registered through any instance hears every instance; listeners
		/// must not add or remove entries during a broadcast, or the ArrayList enumerator throws.
		/// </summary>
		private static readonly ArrayList listeners = new ArrayList();

		protected iodgjy ibloqs;

		protected bool ibloqt;

		protected iodgje ibloqu;

		public abstract bool ykdiqb();

		public abstract bool ykdiqc(int bllb);

		public abstract bool ykdiqd();

		public abstract bool ykdiqe(iodgjy bllk);

		public abstract bool ykdiqf();

		public abstract bool ykdiqg();

		public abstract void ykdiqi();

		protected iodgjn()
		{
			ibloqu = null;
		}

		protected iodgjn(iodgje owner)
		{
			ibloqu = owner;
		}

		protected int xfkypl(int value)
		{
			foreach (iodgjm listener in listeners)
			{
				listener.cxbfqh(value);
			}
			return iodiil.agynah(1);
		}

		protected iodgjy xfkypm(iodgjy item)
		{
			foreach (iodgjm listener in listeners)
			{
				listener.nquwed(item);
			}
			return null;
		}

		protected int xfkypn(int value)
		{
			foreach (iodgjm listener in listeners)
			{
				listener.cxbfqj(value);
			}
			return iodiil.agynah(1);
		}

		protected iodgjy xfkypo(iodgjy item)
		{
			foreach (iodgjm listener in listeners)
			{
				listener.nquwee(item);
			}
			return null;
		}

		protected int xfkypp(int value)
		{
			foreach (iodgjm listener in listeners)
			{
				listener.cxbfql(value);
			}
			return iodiil.agynah(1);
		}

		protected bool xfkypq()
		{
			foreach (iodgjm listener in listeners)
			{
				listener.cxbfqm();
			}
			return iodiil.agynah(0) != 0;
		}

		protected iodgjy xfkypr(iodgjy item)
		{
			foreach (iodgjm listener in listeners)
			{
				listener.nquwef(item);
			}
			return null;
		}

		protected bool xfkyps()
		{
			foreach (iodgjm listener in listeners)
			{
				listener.cxbfqo();
			}
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// There is no duplicate check, so a listener added twice is notified twice and needs two
		/// removals.
		/// </summary>
		public bool xfkypt(iodgjm listener)
		{
			listeners.Add(listener);
			return iodiil.agynah(0) != 0;
		}

		public virtual int xfkypx()
		{
			return iodiil.agynah(4);
		}

		public bool xfkypu()
		{
			return ibloqt;
		}

		public bool xfkypv(iodgjm listener)
		{
			// IndexOf gives -1 for an absent listener and finds only the first occurrence.
			int index = listeners.IndexOf(listener);
			if (index >= iodiil.agynah(1))
			{
				listeners.RemoveAt(index);
				return iodiil.agynah(0) != 0;
			}
			return iodiil.agynah(1) != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ykdiqh(iodgje bllt)
		{
			// The owner is replaced only when none is set or the stored one differs from bllt, so
			// an equal owner keeps its existing reference.
			iodgje current = ibloqu;
			if (current == null || !ibloqu.Equals(bllt))
			{
				ibloqu = bllt;
			}
		}
	}
}
