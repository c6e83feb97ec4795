/*
 * Keeps a per-Type cache of string values with a store time for each entry, guarded by a single
 * lock. ykuaeb and ykuaec take the lock and ask gxfukm about the entry's age against the lifetime
 * in the bpesaq options. Depending on that answer they read or write the value. ykuaec records
 * DateTime.UtcNow beside each stored value so later age checks have something to compare with.
 * ykuaed does not touch the cache: it asks bpesbi.qvmgdr first and can delegate to the bpesar held
 * in xcsrmt. Subclasses supply xcsrmv.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace IronOcr.Extensions
{
	internal abstract class bperyr : bpesar, bpesbh
	{
		/// <summary>
		/// Written only under syncRoot in ykuaec and read under it in ykuaeb.
		/// </summary>
		private Dictionary<Type, string> cachedValues;

		/// <summary>
		/// Holds the UTC store time for each key in cachedValues; gxfukm adds the configured
		/// lifetime to it.
		/// </summary>
		private Dictionary<Type, DateTime> cachedAt;

		private bpesaq cacheOptions;

		/// <summary>
		/// This one lock is shared by ykuaeb and ykuaec, and gxfukm runs inside it, so the two
		/// dictionaries are updated and read together.
		/// </summary>
		private object syncRoot;

		/// <summary>
		/// Secondary bpesar that ykuaed can delegate to; it is exposed through xcsrmt and may be
		/// left null.
		/// </summary>
		private bpesar fallback;

		public abstract string xcsrmv { get; }

		public bpesar xcsrmt
		{
			get
			{
				return fallback;
			}
			set
			{
				fallback = value;
			}
		}

		public bpesaq xcsrmu
		{
			get
			{
				return cacheOptions;
			}
			set
			{
				cacheOptions = value;
			}
		}

		public bperyr()
		{
			syncRoot = new object();
			int step = 0;
			int outer = 0;
			int inner = 0;
			int selector = 0;
			// The loop assigns cachedValues, cachedAt and cacheOptions in separate cases chosen by
			// outer, and it ends when step is set to -1.
			while (step >= 0)
			{
				switch (step)
				{
				case 0:
					outer = bpesdm.pltmav(bpeusp.vskuhm(90));
					inner = bpeusp.vskuhm(24);
					step = 1;
					break;
				case 1:
					inner ^= bpeusp.vskuhm(97);
					step = 2;
					break;
				case 2:
					selector = bpesdm.pltmav(bpeusp.vskuhm(90));
					step = 3;
					break;
				case 3:
					selector ^= bpeusp.vskuhm(98);
					switch (selector - bpeusp.vskuhm(99))
					{
					case 0:
						step = 6;
						break;
					case 1:
						step = 7;
						break;
					case 2:
						step = 1;
						break;
					default:
						step = 2;
						break;
					}
					break;
				case 4:
					outer ^= bpeusp.vskuhm(90);
					step = 6;
					break;
				case 6:
					inner = bpesdm.pltmav(bpeusp.vskuhm(100));
					selector = bpeusp.vskuhm(2);
					step = 3;
					break;
				case 7:
					switch (inner - bpeusp.vskuhm(98))
					{
					case 0:
						switch (outer - bpeusp.vskuhm(101))
						{
						case 0:
							cachedValues = new Dictionary<Type, string>();
							outer = bpesdm.pltmav(bpeusp.vskuhm(102));
							step = 4;
							break;
						case 1:
							cachedAt = new Dictionary<Type, DateTime>();
							outer = bpeusp.vskuhm(4);
							step = 4;
							break;
						case 2:
							cacheOptions = new bpesaq();
							outer = bpeusp.vskuhm(9);
							step = 4;
							break;
						case 3:
							step = -1;
							break;
						default:
							inner = bpeusp.vskuhm(76);
							step = 1;
							break;
						}
						break;
					case 1:
						step = 0;
						break;
					case 2:
						step = 4;
						break;
					default:
						selector = bpeusp.vskuhm(3);
						step = 3;
						break;
					}
					break;
				}
			}
		}

		public virtual string ykuaeb(Type type)
		{
			if ((type == null ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57463), bpeusp.vskuhm(103)));
			}
			object obj = syncRoot;
			// Monitor.Enter sets flag by ref only once the lock is taken, and the finally block
			// tests it, so Exit is skipped for a lock that was never acquired.
			bool flag = bpeusp.vskuhm(2) != 0;
			try
			{
				Monitor.Enter(obj, ref flag);
				// If gxfukm's answer does not allow the read, execution falls through to return
				// null, the same result as a missing key.
				if ((gxfukm(type) ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
				{
					string value;
					if ((cachedValues.TryGetValue(type, out value) ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
					{
						return value;
					}
				}
				return null;
			}
			finally
			{
				if ((flag ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public virtual void ykuaec(Type type, string value)
		{
			if ((type == null ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63225), bpeusp.vskuhm(104)));
			}
			object obj = syncRoot;
			bool flag = bpeusp.vskuhm(2) != 0;
			try
			{
				Monitor.Enter(obj, ref flag);
				if ((gxfukm(type) ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
				{
					return;
				}
				// The indexer overwrites any earlier entry, and the timestamp is refreshed with
				// it, so storing a value again restarts its lifetime.
				cachedValues[type] = value;
				cachedAt[type] = DateTime.UtcNow;
			}
			finally
			{
				if ((flag ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public virtual object ykuaed(Type type)
		{
			// The shared bpesbi.qvmgdr lookup is consulted first; depending on its result the
			// method returns it or moves on to xcsrmt.
			object result = bpesbi.qvmgdr.ykuaed(type);
			if ((result != null ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
			{
				return result;
			}
			bpesar bpesar = xcsrmt;
			if ((bpesar != null ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
			{
				return bpesar.ykuaed(type);
			}
			return null;
		}

		protected virtual bool gxfukm(Type type)
		{
			// With no options object, or no lifetime set, the method returns early with a fixed
			// answer and does not read cachedAt.
			bpesaq bpesaq = xcsrmu;
			if ((bpesaq != null ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) != 0)
			{
				return bpeusp.vskuhm(2) != 0;
			}
			TimeSpan? lifetime = bpesaq.fanxap;
			if ((lifetime.HasValue ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) != 0)
			{
				return bpeusp.vskuhm(2) != 0;
			}
			DateTime value;
			if ((cachedAt.TryGetValue(type, out value) ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0)) == 0)
			{
				lifetime = bpesaq.fanxap;
				// Example: an entry stored at time T with a 300-second lifetime compares T + 300 s
				// against now, which is true only until that moment passes.
				return value.Add(lifetime.Value) > DateTime.UtcNow;
			}
			return bpeusp.vskuhm(2) != 0;
		}
	}
}
