/*
 * Keeps a list of entries together with a salt, a signer and a signature, and converts them to and
 * from text. Loading text (xbgnni, xbgnmz, xbgnnq) runs a parser that looks up names through a
 * nested bridge, and the bridge raises this object's two events to do so. A load replaces the
 * entry list and takes the parsed payload and signature. Adding or removing an entry clears the
 * cached payload and signature, so xbgnnn must run again before there is a signature over the
 * changed entries. ToString and xbgnmy build bytes from the current state and pass them to one of
 * two formatters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace IronOcr.Extensions
{

	internal sealed class bpesdt : bpesap, bpesai, bpesaj, bpesax
	{
		/// <summary>
		/// A load replaces this list with a new one, while xbgnnk and xbgnnl edit it in place.
		/// </summary>
		private List<bpesfs> entries;

		private bpesbc signer;

		private bpesdp format;

		/// <summary>
		/// Set to bpesem.vcgfmi(bpesds.nricuy) at construction, and its length is passed to the
		/// parser on each load.
		/// </summary>
		private byte[] salt;

		private byte[] signature;

		/// <summary>
		/// Cached bytes that are signed and verified; null means GetPayload must rebuild them, and
		/// BuildBytes overwrites them as well.
		/// </summary>
		private byte[] payload;


		public event EventHandler<bperzo> vscvge;


		public event EventHandler<bperzp> wttdeb;


		public bpesdt()
		{
			// The signer starts as null here, so signing needs uekqld set first or a signer taken
			// from loaded text.
			this.Initialize((bpesbc) null);
		}


		public bpesdt(bpesbc signer)
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 60430), bpeusp.vskuhm(842)));
			}
			this.Initialize(signer);
		}

		public bpesdp lqyjbs
		{
			get
			{
				return this.format;
			}
			set
			{
				this.format = value;
			}
		}


		private void Initialize(bpesbc signer)
		{
			this.entries = new List<bpesfs>();
			this.signer = signer;
			// Holds the type's default value, so ToString uses bpesfg, because only a value of 1
			// selects bpesff.
			this.format = default(bpesdp);
			this.salt = bpesem.vcgfmi(bpesds.nricuy);
		}


		public string xbgnnp(string format)
		{
			return this.xbgnmy(format);
		}


		private void OnResolveRequested(bperzo args)
		{
			EventHandler<bperzo> eventHandler = this.vscvge;
			if (eventHandler != null)
			{
				eventHandler(this, args);
			}
		}


		internal void xbgnmv(bperzo args)
		{
			this.OnResolveRequested(args);
		}


		private void OnSignerRequested(bperzp args)
		{
			EventHandler<bperzp> eventHandler = this.wttdeb;
			if (eventHandler != null)
			{
				eventHandler(this, args);
			}
		}


		internal void xbgnmx(bperzp args)
		{
			this.OnSignerRequested(args);
		}


		public string xbgnmy(string format)
		{
			if (format == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 63577), bpeusp.vskuhm(843)));
			}
			// An empty name falls back to ToString, which picks its formatter from lqyjbs instead.
			if (format == string.Empty)
			{
				return this.ToString();
			}
			bpesfi formatter;
			// Lower-casing makes the name match regardless of case.
			string name = format.ToLowerInvariant();
			if (name == bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 60011), bpeusp.vskuhm(844)))
			{
				formatter = new bpesfg();
			}
			else if (name == bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 62973), bpeusp.vskuhm(845)))
			{
				formatter = new bpesff();
			}
			else
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 59603), bpeusp.vskuhm(846)));
			}
			// BuildBytes also refreshes the cached payload as a side effect.
			byte[] data = this.BuildBytes();
			return formatter.ydwkev(data);
		}


		public override string ToString()
		{
			byte[] kn = this.BuildBytes();
			if ((int) this.lqyjbs == 1)
			{
				return new bpesff().ydwkev(kn);
			}
			return new bpesfg().ydwkev(kn);
		}


		public bpesbc uekqld
		{
			get
			{
				return this.signer;
			}
			set
			{
				this.signer = value;
			}
		}


		public IEnumerable<bpesfs> xbgnnm()
		{
			return this.entries;
		}


		public void xbgnni(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 59767), bpeusp.vskuhm(847)));
			}
			// Disposing the reader also closes the caller's stream.
			using (StreamReader streamReader = new StreamReader(stream))
			{
				this.xbgnmz(streamReader);
			}
		}


		public void xbgnmz(TextReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 59908), bpeusp.vskuhm(848)));
			}
			string text = reader.ReadToEnd();
			bpesdw parser = new bpesdw(new ResolverBridge(this));
			// The salt length is read at parse time, so a salt changed by xbgnnb or xbgnnc before
			// a load changes how the text is parsed.
			parser.bpavxm = this.salt.Length;
			parser.skypwz(text);
			this.entries = new List<bpesfs>(parser.bpavxn);
			// A signer that is already set wins over one found in the text.
			if (this.signer == null)
			{
				this.signer = parser.bpavxh;
			}
			this.payload = parser.bpavxj;
			this.signature = parser.bpavxk;
		}


		/// <summary>
		/// Does the same as xbgnmz on a string that is already in memory, with no null check of its
		/// own.
		/// </summary>
		public void xbgnnq(string text)
		{
			bpesdw parser = new bpesdw(new ResolverBridge(this));
			parser.bpavxm = this.salt.Length;
			parser.skypwz(text);
			this.entries = new List<bpesfs>(parser.bpavxn);
			if (this.signer == null)
			{
				this.signer = parser.bpavxh;
			}
			this.payload = parser.bpavxj;
			this.signature = parser.bpavxk;
		}


		public void xbgnnj(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 62157), bpeusp.vskuhm(849)));
			}
			// The writer is flushed but not disposed, so the caller's stream stays open.
			StreamWriter streamWriter = new StreamWriter(stream, Encoding.UTF8);
			this.xbgnna(streamWriter);
			streamWriter.Flush();
		}


		public void xbgnna(TextWriter writer)
		{
			if (writer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 61243), bpeusp.vskuhm(850)));
			}
			writer.Write(this.ToString());
		}


		public void xbgnnb(int length)
		{
			if (length < 0)
			{
				throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 59012), bpeusp.vskuhm(851)));
			}
			this.salt = bpesem.vcgfmi(length);
		}


		public void xbgnnc(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 59834), bpeusp.vskuhm(852)));
			}
			this.salt = value;
		}


		public void xbgnnk(bpesfs entry)
		{
			if (entry == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 60686), bpeusp.vskuhm(853)));
			}
			// Finds an existing match so that the entry replaces it in place and keeps its
			// position, instead of leaving two entries with the same whnber.
			int index = this.IndexOfEntry(entry);
			if (index != -1)
			{
				this.entries[index] = entry;
			}
			else
			{
				this.entries.Add(entry);
			}
			// The entries changed, so the old payload and signature no longer match them.
			this.ResetCache();
		}


		public bool xbgnnl(bpesfs entry)
		{
			if (entry == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 60548), bpeusp.vskuhm(854)));
			}
			int index = this.IndexOfEntry(entry);
			if (index == -1)
			{
				return false;
			}
			this.entries.RemoveAt(index);
			this.ResetCache();
			return true;
		}


		public void xbgnnn()
		{
			bpesbc currentSigner = this.GetSigner();
			byte[] data = this.GetPayload();
			try
			{
				// Any failure inside the signer is rethrown as InvalidOperationException, with the
				// original exception as the inner one.
				this.signature = currentSigner.xwmtqh(data);
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 62021), bpeusp.vskuhm(855)), ex);
			}
		}


		public bool xbgnno()
		{
			bpesbc currentSigner = this.GetSigner();
			byte[] data = this.GetPayload();
			// Checks against the stored signature, which is null after any entry change until
			// xbgnnn runs again.
			return currentSigner.xwmtqi(data, this.signature);
		}


		private bpesbc GetSigner()
		{
			if (this.signer == null)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 62494), bpeusp.vskuhm(856)));
			}
			return this.signer;
		}


		private void ResetCache()
		{
			this.payload = null;
			this.signature = null;
		}


		/// <summary>
		/// Looks first with List.IndexOf and then compares whnber using ==, so a different instance
		/// with an equal whnber counts as the same entry.
		/// </summary>
		private int IndexOfEntry(bpesfs entry)
		{
			if (entry == null)
			{
				return -1;
			}
			int index = this.entries.IndexOf(entry);
			if (index != -1)
			{
				return index;
			}
			// An entry without a whnber can only be found by IndexOf.
			if (entry.whnber == null)
			{
				return index;
			}
			for (int i = 0; i < this.entries.Count; i++)
			{
				if (this.entries[i].whnber == entry.whnber)
				{
					return i;
				}
			}
			return index;
		}


		private byte[] GetPayload()
		{
			if (this.payload == null)
			{
				// Built lazily from the salt, the signer and the entries, and it leaves out the
				// signature, which is what gets computed over it.
				bpesdx builder = new bpesdx
				{
					otdtrv = this.salt,
					otdtrw = this.uekqld
				};
				builder.rfnqmx(this.entries);
				this.payload = builder.otdtrs;
			}
			return this.payload;
		}


		private byte[] BuildBytes()
		{
			// Unlike GetPayload, this always rebuilds and includes the signature, and it returns
			// otdtrt while caching otdtrs as the payload.
			bpesdx builder = new bpesdx
			{
				otdtrv = this.salt,
				otdtru = this.signature,
				otdtrw = this.uekqld
			};
			builder.rfnqmx(this.entries);
			this.payload = builder.otdtrs;
			return builder.otdtrt;
		}


		/// <summary>
		/// Gives the parser its name lookups by raising the owner's events, and handlers answer by
		/// setting a property on the event args.
		/// </summary>
		private sealed class ResolverBridge : bpesdi, bpesew, bpesba, bpesaz, bpesay
		{
			private bpesdt owner;

			public ResolverBridge(bpesdt owner)
			{
				if (owner == null)
				{
					throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw(string.Empty, 61162), bpeusp.vskuhm(857)));
				}
				this.owner = owner;
			}

			public bpesdh ycvojl(string name, string context)
			{
				// The context is dropped and the lookup goes to the single-argument overload.
				return this.ycvojl(name);
			}

			public override bpesdh ycvojo(string name)
			{
				bperzo args = new bperzo(name);
				this.owner.xbgnmv(args);
				// Returns whatever a handler stored, or the value the args were constructed with
				// if nothing is subscribed.
				return args.giwvec;
			}

			public override bpesbc ycvojp(string name)
			{
				bperzp args = new bperzp(name);
				this.owner.xbgnmx(args);
				return args.qtgoeg;
			}
		}
	}
}
