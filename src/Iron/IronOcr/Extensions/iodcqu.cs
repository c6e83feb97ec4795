/*
 * Parses a source string, picks the engine that checks it, verifies the encoded bytes, and returns
 * the first parsed candidate that passes checking. The parser resolves names through the nested
 * OwnerResolver, which asks the owner's resolver first and otherwise raises the owner's two events
 * so subscribers can supply a value. The engine is stored on the instance once chosen and reused
 * by later calls, and options fall back to a shared default when unset.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class iodcqu : iodcmh, iodcmi
	{
		private iodcmz resolver;

		private iodcnb engine;

		private iodcmq options;

		public event EventHandler<iodcln> nbfukg;

		protected void RaiseNbfukg(iodcln args)
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot cause a null invocation.
			EventHandler<iodcln> eventHandler = this.nbfukg;
			if (eventHandler != null)
			{
				eventHandler(this, args);
			}
		}

		internal void gpvdap(iodcln args)
		{
			this.RaiseNbfukg(args);
		}

		public event EventHandler<iodclo> fwulvo;

		protected void RaiseFwulvo(iodclo args)
		{
			EventHandler<iodclo> eventHandler = this.fwulvo;
			if (eventHandler != null)
			{
				eventHandler(this, args);
			}
		}

		internal void gpvdaq(iodclo args)
		{
			this.RaiseFwulvo(args);
		}

		public iodcmz lmokkk
		{
			get
			{
				return this.resolver;
			}
			set
			{
				this.resolver = value;
			}
		}

		public iodcnb lmokkl
		{
			get
			{
				return this.engine;
			}
			set
			{
				this.engine = value;
			}
		}

		public iodcmq lmokkm
		{
			get
			{
				// Null is replaced with the shared default on each read, so assigning null later
				// restores the default.
				iodcmq current = this.options;
				if (current == null)
				{
					this.options = iodcnh.ugvlvc.pkeewn;
				}
				return this.options;
			}
			set
			{
				this.options = value;
			}
		}

		/// <summary>
		/// Wraps gpvdas and turns any exception into false, so callers learn only whether a
		/// candidate was found.
		/// </summary>
		public bool gpvdar(string source, Type targetType = null, object context = null)
		{
			bool result;
			try
			{
				result = (this.gpvdas(source, targetType, context) != null);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		public iodcqq gpvdas(string source, Type targetType = null, object context = null)
		{
			if (source == null)
			{
				throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63311), iodiil.agynah(1281)));
			}
			iodcqw parser = new iodcqw(new iodcqu.OwnerResolver(this, targetType, context));
			parser.jonhfb(source);
			iodcnb selected = this.lmokkl;
			// Only chosen when none is set; because it is then stored, a later call with a
			// different targetType reuses this engine.
			if (selected == null)
			{
				iodcma requested = iodcri.yqolnc(targetType);
				if (requested == null)
				{
					selected = parser.lmeudi;
				}
				else
				{
					selected = requested;
					// When the parser's own engine is an iodclz, it is kept but given the
					// requested kteatx.
					if (parser.lmeudi is iodclz)
					{
						((iodclz)parser.lmeudi).kteatx = requested.kteatx;
						selected = parser.lmeudi;
					}
				}
				if (selected == null)
				{
					throw iodcrk.uvjnvg.wkkgyc(null);
				}
				this.lmokkl = selected;
			}
			iodcri.yqolnb(selected);
			iodcqy encoder = new iodcqy();
			byte[] array = encoder.mocwvj(source);
			if (!selected.vrinsp(array, parser.lmeudj))
			{
				throw iodcrk.uvjnvd.wkkgyc(null);
			}
			iodcmq settings = this.lmokkm;
			List<iodcrj> list = new List<iodcrj>();
			// The first candidate that passes is returned at once; failures are kept only to build
			// the error when none pass.
			using (IEnumerator<iodcrr> enumerator = iodcqt.ftxopm(parser.lmeudl, targetType).GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					iodcqq candidate = (iodcqq)enumerator.Current;
					iodcrj check = iodcri.yqolmx(candidate, settings, targetType, context);
					if (check.wkkgyb())
					{
						return candidate;
					}
					list.Add(check);
				}
			}
			// One failure rethrows its own error; several are combined, and no candidates at all
			// gives a generic error.
			if (list.Count == 1)
			{
				throw list[0].wkkgyc(null);
			}
			if (list.Count > 1)
			{
				throw iodcri.yqolna(list);
			}
			throw iodcrk.uvjnuz.wkkgyc(null);
		}

		private sealed class OwnerResolver : iodcph, iodcqv, iodcmz, iodcmy, iodcmx
		{
			private iodcqu owner;

			private Type targetType;

			private object context;

			public OwnerResolver(iodcqu owner, Type targetType, object context)
			{
				if (owner == null)
				{
					throw new ArgumentNullException("lrnuh");
				}
				this.owner = owner;
				this.targetType = targetType;
				this.context = context;
			}

			/// <summary>
			/// Tries the owner's resolver, then the single-argument overload, and only with a
			/// target type uses fallbackName.
			/// </summary>
			public iodcpg xmpvku(string name, string fallbackName)
			{
				iodcmz resolver = this.owner.lmokkk;
				iodcpg result = null;
				if (resolver != null)
				{
					result = resolver.xmpvku(name);
				}
				if (result == null)
				{
					result = this.xmpvku(name);
				}
				if (result == null && this.targetType != null)
				{
					return iodcmf.rsrycn(fallbackName, this.owner.lmokkm, this.targetType, this.context);
				}
				return result;
			}

			public override iodcrl xmpvkw(string name)
			{
				iodcmz resolver = this.owner.lmokkk;
				if (resolver != null)
				{
					return resolver.xmpvkw(name);
				}
				return base.xmpvkw(name);
			}

			public override iodcrm xmpvkx(string name)
			{
				iodcmz resolver = this.owner.lmokkk;
				if (resolver != null)
				{
					return resolver.xmpvkx(name);
				}
				return base.xmpvkx(name);
			}

			/// <summary>
			/// Returns whatever the last nbfukg handler stored in the args, or the args' default if
			/// no handler is attached.
			/// </summary>
			public override iodcpg pqjwon(string name)
			{
				iodcln args = new iodcln(name);
				this.owner.gpvdap(args);
				return args.lvodjh;
			}

			public override iodcnb wvviri(string name)
			{
				iodcnb result = null;
				iodcmz resolver = this.owner.lmokkk;
				if (resolver != null)
				{
					result = resolver.xmpvkv(name);
				}
				if (result != null)
				{
					return result;
				}
				// Reached only when the owner's resolver is absent or returns null.
				iodclo args = new iodclo(name);
				this.owner.gpvdaq(args);
				return args.aohmxf;
			}
		}
	}
}
