/*
 * Loads a definition from a source string. Load parses the source with a parser given a
 * FallbackResolver, picks the preset Definition or the parsed one, checks it, then tries each
 * candidate built from the parsed result against the active context and returns the first that
 * succeeds. FallbackResolver asks the Resolver property first and raises ReferenceResolving or
 * DefinitionResolving only when the Resolver is null or returns null, so event handlers can supply
 * the value.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
	internal sealed class DefinitionLoader : tlpyts, tlpytt
	{
		public event EventHandler<tlpysy> ReferenceResolving;

		/// <summary>
		/// Copying the delegate to a local keeps an unsubscribe between the null check and the call
		/// from causing a null reference.
		/// </summary>
		protected void OnReferenceResolving(tlpysy e) { var handler = ReferenceResolving; if (handler != null) { handler(this, e); } }

		internal void Raise(tlpysy e) { OnReferenceResolving(e); }

		public event EventHandler<tlpysz> DefinitionResolving;

		protected void OnDefinitionResolving(tlpysz e) { var handler = DefinitionResolving; if (handler != null) { handler(this, e); } }

		internal void Raise(tlpysz e) { OnDefinitionResolving(e); }

		// Fields
		private tlpyuk resolver;
		private tlpyum definition;
		private tlpyub context;

		public tlpyuk Resolver
		{
			get
			{
				return resolver;
			}
			set
			{
				resolver = value;
			}
		}

		public tlpyum Definition
		{
			get
			{
				return definition;
			}
			set
			{
				definition = value;
			}
		}

		public tlpyub Context
		{
			get
			{
				if ((context == null))
				{
					// The default is stored on first read, so later reads return the same object
					// until the setter replaces it.
					context = tlpyus.rgywif.pesuaq;
				}

				return context;
			}
			set
			{
				context = value;
			}
		}

		public bool TryLoad(string source, Type type = null, object state = null)
		{
			try
			{
				// Any exception, including the one thrown for a null source, becomes false instead
				// of propagating.
				return (Load(source, type, state) != null);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public tlpyxc Load(string source, Type type = null, object state = null)
		{
			if ((source == null))
			{
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 59671), tlqbmv.cxgscu(845)));
			}

			var parser = new tlpyxg(new FallbackResolver(this, type, state));
			parser.wuetct(source);

			// A preset Definition takes priority over what the parser produced.
			tlpyum current = Definition;

			if ((current == null))
			{
				current = parser.kprmfd;
			}

			if ((current == null))
			{
				throw tlpyyv.cgulsz.qkl(null);
			}

			// The field is replaced by the parsed result after current has been read, so a later
			// Load starts from this value.
			definition = parser.kprmfd;
			tlpyyt.yuqeeb(current, type);

			if (!current.vdwwbr(parser.kprmfe, parser.kprmfd))
			{
				throw tlpyyv.cgulsw.qkl(null);
			}

			var activeContext = Context;
			var failures = new List<tlpyyu>();

			foreach (tlpyxc candidate in tlpyye.amgvyv(parser.kprmfd, type))
			{
				var result = tlpyyt.yuqeeb(candidate, activeContext, type, state);

				// Candidates are tried in order, and the first passing one is returned without
				// trying the rest.
				if (result.qkm())
				{
					return candidate;
				}

				failures.Add(result);
			}

			// A single failure is thrown as is. Several are combined into one exception, and zero
			// candidates leads to the final throw.
			if ((failures.Count == 1))
			{
				throw failures[0].qkl(null);
			}

			if ((failures.Count > 1))
			{
				throw tlpyyt.yuqeeb(failures);
			}

			throw tlpyyv.cgulss.qkl(null);
		}

		// Methods
		public DefinitionLoader()
		{
		}

		// Nested Types

		private sealed class FallbackResolver : tlpyws
		{
			// Fields
			private DefinitionLoader owner;
			private Type type;
			private object state;

			public FallbackResolver(DefinitionLoader owner, Type type, object state)
			{
				if ((owner == null))
				{
					throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 63488), tlqbmv.cxgscu(846)));
				}

				this.owner = owner;
				this.type = type;
				this.state = state;
			}

			// Methods
			public override tlpywr vabohg(string name)
			{
				// The Resolver is read on each lookup, so changing it affects later lookups.
				tlpyuk resolver = this.owner.Resolver;
				tlpywr resolved = null;

				if ((resolver != null))
				{
					resolved = resolver.vabohg(name);
				}

				if ((resolved != null))
				{
					return resolved;
				}

				tlpysy args = new tlpysy(name);
				this.owner.Raise(args);

				// If no handler sets the value, the event arguments return whatever they hold by
				// default.
				return args.gphdow;
			}

			public override tlpyum vabohi(string name)
			{
				tlpyuk resolver = this.owner.Resolver;
				tlpyum resolved = null;

				if ((resolver != null))
				{
					resolved = resolver.lwiufp(name);
				}

				if ((resolved != null))
				{
					return resolved;
				}

				tlpysz args = new tlpysz(name);
				this.owner.Raise(args);

				return args.heaiem;
			}
		}
	}
}
