/*
 * Keeps an editable list of alias-bearing entries along with a salt and a cryptographic provider,
 * and converts them to and from text. Loading (tvofbu, yvvxon, yvvxof) parses text with iodcpv,
 * which calls back through StoreCallbacks to raise the key-required and provider-required events
 * so subscribers can supply what the parser asks for. Saving (ToString, tvofbt, tvofbv, yvvxog)
 * runs the entries through iodcpw and an encoder chosen by name or by oawrtg. The encoded entry
 * bytes are cached in encodedContent and paired with mac: yvvxok computes mac, yvvxol checks it,
 * and adding an entry or removing an existing one clears both so the next use rebuilds them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Represents a store of keys and their <see cref="iodcrr">aliases</see>.
    /// <seealso cref="iodcmo"/>
    /// </summary>
    internal sealed class iodcps : iodcmo, iodcmh, iodcmi, iodcmw
    {
        /// <summary>
        /// Order is kept; an entry that matches an existing one by reference, equality or alias
        /// replaces it in place rather than being appended.
        /// </summary>
        private List<iodcrr> entries;
        private iodcnb provider;
        private iodcpo format;
        /// <summary>
        /// Generated at the default length in Initialize; tvofbw regenerates it at another length,
        /// and tvofbx replaces it outright.
        /// </summary>
        private byte[] salt;
        private byte[] mac;
        /// <summary>
        /// Lazily built by GetEncodedContent and reset to null by ClearCache, so null means the
        /// bytes must be rebuilt from the entries.
        /// </summary>
        private byte[] encodedContent;
        /// <summary>
        /// Both handler fields are only read through a local copy and only written through the
        /// compare-exchange loops below.
        /// </summary>
        private System.EventHandler<iodcln> keyRequired;
        private System.EventHandler<iodclo> providerRequired;

        /// <summary>
        /// Specifies the <see cref="iodcpo"/> for this <see cref="iodcps"/>.
        /// </summary>
        public iodcpo oawrtg
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// Fires an event when any key of the store is required.
        /// </summary>
        public event System.EventHandler<iodcln> nbfukg
            {
            add
            {
                // A lock-free subscribe: if another thread changed the field between the read and
                // the exchange, CompareExchange returns the newer delegate and the combine is
                // retried against it.
                System.EventHandler<iodcln> previous, current = keyRequired;
                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref keyRequired, previous + value, current);
                } while (previous != current);
            }
            remove
            {
                // Same retry loop as add, removing the handler instead of combining it.
                System.EventHandler<iodcln> previous, current = keyRequired;
                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref keyRequired, previous - value, current);
                } while (previous != current);
            }
            }

        /// <summary>
        /// Fires an event when a <see cref="iodcnb"/> for an entry of the store is required.
        /// </summary>
        public event System.EventHandler<iodclo> fwulvo
            {
            // Uses the same compare-exchange retry pattern as the key-required event.
            add
            {
                System.EventHandler<iodclo> previous, current = providerRequired;
                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref providerRequired, previous + value, current);
                } while (previous != current);
            }
            remove
            {
                System.EventHandler<iodclo> previous, current = providerRequired;
                do
                {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref providerRequired, previous - value, current);
                } while (previous != current);
            }
            }

        /// <summary>
        /// Instantiates a new <see cref="iodcps"/> with no <see cref="iodcnb"/>.
        /// </summary>
        public iodcps()
        {
            // A store built without a provider can get one later through rwrban or from loaded
            // text; GetProvider throws until then.
            Initialize(null);
        }

        /// <summary>
        /// Instantiates a new <see cref="iodcps"/> with the specified <paramref name="act">provider</paramref>.
        /// </summary>
        /// <param name="act">The <see cref="iodcnb"/>for this <see cref="iodcps"/>, encapsulates all cryptographic operations to be performed.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="act"/> is null.</exception>
        public iodcps(iodcnb act)
        {
            if (act == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 62229), iodiil.agynah(1025)));
            }

            Initialize(act);
        }

        private void Initialize(iodcnb initialProvider)
        {
            entries = new List<iodcrr>();
            provider = initialProvider;
            format = iodcpo.peperc;
            // The helper takes a length, the same way tvofbw calls it with a caller-supplied
            // value.
            salt = iodcql.csihfn(iodcpr.peperb);
        }

        public string yvvxom(string bdgy)
        {
            return tvofbt(bdgy);
        }

        private void OnKeyRequired(iodcln args)
        {
                // Copying to a local means an unsubscribe on another thread between the null check
                // and the call cannot leave a null delegate to invoke.
                System.EventHandler<iodcln> handler = keyRequired;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Entry point used by StoreCallbacks so parser callbacks can raise the private event.
        /// </summary>
        internal void tvofbq(iodcln acw)
        {
            OnKeyRequired(acw);
        }

        private void OnProviderRequired(iodclo args)
        {
                System.EventHandler<iodclo> handler = providerRequired;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void tvofbs(iodclo acy)
        {
            OnProviderRequired(acy);
        }

        /// <summary>
        /// Serializes this <see cref="iodcps"/> in the format named by <paramref name="acz"/>.
        /// </summary>
        /// <param name="acz">The name of the format to use.</param>
        /// <exception cref="System.ArgumentNullException">If the format name is null.</exception>
        /// <exception cref="System.ArgumentException">If the format could not be determined.</exception>
        public string tvofbt(string acz)
        {
            if (acz == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 59875), iodiil.agynah(1026)));
            }

            // An empty name falls back to ToString, which picks the encoder from oawrtg instead of
            // from a name.
            if (acz == string.Empty)
            {
                return ToString();
            }

            iodcrh encoder = null;
            // Lowercasing with the invariant culture makes the name match case-insensitively, so
            // upper-case and mixed-case spellings pick the same encoder.
            string formatName = acz.ToLowerInvariant();
            if (formatName == ioddbf.ucsqxp(iodiio.agynar("", 61031), iodiil.agynah(1027)))
            {
                encoder = new iodcrf();
            }
            else if (formatName == ioddbf.ucsqxp(iodiio.agynar("", 57359), iodiil.agynah(1028)))
            {
                encoder = new iodcre();
            }
            else
            {
                throw new System.ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 62748), iodiil.agynah(1029)));
            }

            // The encoder is chosen before encoding, so an unknown name throws without touching
            // the cached bytes; Encode does refresh encodedContent as a side effect.
            byte[] content = Encode();
            return encoder.nfwqar(content);
        }

        /// <summary>
        /// Serializes this <see cref="iodcps"/> into a string.
        /// </summary>
        public override string ToString()
        {
            byte[] content = Encode();
            // Only the default oawrtg value selects iodcre; every other value selects iodcrf.
            if (oawrtg == default(iodcpo))
            {
                return new iodcre().nfwqar(content);
            }

            return new iodcrf().nfwqar(content);
        }

        /// <summary>
        /// Specifies the <see cref="iodcnb"/> for this <see cref="iodcps"/>.
        /// </summary>
        public iodcnb rwrban
        {
            get { return provider; }
            set { provider = value; }
        }

        /// <summary>
        /// Returns the live list itself, so later adds and removes show through it; loading swaps
        /// in a new list, which earlier references do not see.
        /// </summary>
        public System.Collections.Generic.IEnumerable<iodcrr> yvvxoj()
        {
            return entries;
        }

        /// <summary>
        /// Loads this <see cref="iodcps"/> with the specified <paramref name="bdfr">stream</paramref>.
        /// </summary>
        /// <param name="bdfr">The stream containing the store.</param>
        /// <exception cref="System.ArgumentNullException">If the store stream is null.</exception>
        public void yvvxof(System.IO.Stream bdfr)
        {
            if (bdfr == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61006), iodiil.agynah(1030)));
            }

            // Disposing the reader in finally also closes the caller's stream.
            System.IO.StreamReader reader = new System.IO.StreamReader(bdfr);
            try
            {
                tvofbu(reader);
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }
        }

        public void tvofbu(TextReader ada)
        {
            if (ada == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63535), iodiil.agynah(1031)));
            }

            string reader = ada.ReadToEnd();
            iodcpv loader = new iodcpv(new StoreCallbacks(this));
            // Hands the parser the length of the current salt; the salt bytes themselves are not
            // passed.
            loader.ywwiei = salt.Length;
            loader.jonhfb(reader);
            // Copies the parsed entries into a fresh list so later edits here do not alter the
            // parser's collection.
            entries = new List<iodcrr>(loader.ywwiej);

            // A provider already set on the store wins over one obtained from the loaded text.
            if (provider == null)
            {
                provider = loader.ywwied;
            }

            // Caching the parsed content and mac lets yvvxol check the loaded data without
            // re-encoding it.
            encodedContent = loader.ywwief;
            mac = loader.ywwieg;
        }

        /// <summary>
        /// Parses a string exactly as tvofbu parses reader text, but without a null check on the
        /// argument.
        /// </summary>
        public void yvvxon(string bdhb)
        {
            iodcpv loader = new iodcpv(new StoreCallbacks(this));
            loader.ywwiei = salt.Length;
            loader.jonhfb(bdhb);
            entries = new List<iodcrr>(loader.ywwiej);
            if (provider == null)
            {
                provider = loader.ywwied;
            }

            encodedContent = loader.ywwief;
            mac = loader.ywwieg;
        }

        public void yvvxog(Stream bdfu)
        {
            if (bdfu == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 60211), iodiil.agynah(1032)));
            }

            // The writer is flushed but not disposed, so buffered text reaches the stream while
            // the stream is left open for the caller.
            System.IO.StreamWriter adb = new System.IO.StreamWriter(bdfu, System.Text.Encoding.UTF8);
            tvofbv(adb);
            adb.Flush();
        }

        public void tvofbv(System.IO.TextWriter adb)
        {
            if (adb == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 59383), iodiil.agynah(1033)));
            }

            adb.Write(ToString());
        }

        /// <summary>
        /// Makes this <see cref="iodcps"/> use the specified <paramref name="adc">salt length</paramref>.
        /// </summary>
        /// <param name="adc">The length of the salt to use.</param>
        public void tvofbw(int adc)
        {
            // Lengths below 1 are rejected, so 0 or -5 throws and the current salt stays.
            if (adc < 1)
            {
                throw new System.ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 59698), iodiil.agynah(1034)));
            }

            salt = iodcql.csihfn(adc);
        }

        /// <summary>
        /// Makes this <see cref="iodcps"/> use the specified <paramref name="add">salt</paramref>.
        /// </summary>
        /// <param name="add">The salt to use.</param>
        public void tvofbx(byte[] add)
        {
            if (add == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63388), iodiil.agynah(1035)));
            }

            // The array is kept by reference, so later changes the caller makes to it show up in
            // the next encoding.
            salt = add;
        }

        /// <summary>
        /// Adds the <paramref name="bdfx">entry</paramref> to this <see cref="iodcps"/>,
        /// replacing an existing entry with the same <see cref="iodcrr">alias</see>.
        /// </summary>
        /// <param name="bdfx">The entry to add.</param>
        /// <exception cref="System.ArgumentNullException">If the entry is null.</exception>
        public void yvvxoh(iodcrr bdfx)
        {
            if (bdfx == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 60392), iodiil.agynah(1036)));
            }

            // A match by alias means adding an entry whose alias already exists overwrites that
            // slot, keeping list order.
            int index = IndexOfEntry(bdfx);
            if (index != -1)
            {
                entries[index] = bdfx;
            }
            else
            {
                entries.Add(bdfx);
            }

            // Any change to the entries makes the cached bytes and mac stale.
            ClearCache();
        }

        /// <summary>
        /// Removes the specified <paramref name="bdga">alias</paramref>.
        /// </summary>
        /// <param name="bdga">The alias to remove.</param>
        /// <exception cref="System.ArgumentNullException">If the alias is null.</exception>
        public bool yvvxoi(iodcrr bdga)
        {
            if (bdga == null)
            {
                throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 59481), iodiil.agynah(1037)));
            }

            // Removal matches the same way as adding, so a different object with the same alias
            // removes the stored one; with no match nothing changes and the cache is kept.
            int index = IndexOfEntry(bdga);
            if (index != -1)
            {
                entries.RemoveAt(index);
                ClearCache();
                return true;
            }

            return false;
        }

        public void yvvxok()
        {
            // GetProvider throws before any encoding work when no provider is set.
            iodcnb currentProvider = GetProvider();
            byte[] content = GetEncodedContent();
            try
            {
                mac = currentProvider.vrinso(content);
            }
            catch (System.Exception ec)
            {
                // Any provider failure is wrapped, with the original kept as the inner exception.
                throw new System.InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 62731), iodiil.agynah(1038)), ec);
            }
        }

        public bool yvvxol()
        {
            iodcnb currentProvider = GetProvider();
            byte[] content = GetEncodedContent();
            // Compares against the stored mac, which is null after ClearCache until yvvxok runs
            // again or data is loaded.
            return currentProvider.vrinsp(content, mac);
        }

        private iodcnb GetProvider()
        {
            if (provider == null)
            {
                throw new System.InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 61817), iodiil.agynah(1039)));
            }

            return provider;
        }

        private void ClearCache()
        {
            encodedContent = null;
            mac = null;
        }

        private int IndexOfEntry(iodcrr entry)
        {
            if (entry == null)
            {
                return -1;
            }

            // IndexOf uses the entry's equality first; only when that fails is the alias compared.
            int index = entries.IndexOf(entry);
            if (index != -1)
            {
                return index;
            }

            // An entry with no alias cannot match by name, so -1 is returned.
            string name = entry.niuwrl;
            if (name == null)
            {
                return index;
            }

            // String == compares ordinally and case-sensitively; e.g. an alias "a" does not match
            // a stored alias "A", and the first match wins.
            for (int i = 0; i < entries.Count; ++i)
            {
                if (entries[i].niuwrl == name)
                {
                    return i;
                }
            }

            return index;
        }

        private byte[] GetEncodedContent()
        {
            if (encodedContent == null)
            {
                // Unlike Encode, no mac is given to the writer, so these cached bytes do not
                // depend on the current mac.
                iodcpw writer = new iodcpw();
                writer.kuloki = salt;
                writer.kulokj = rwrban;
                writer.hnxyam(entries);
                encodedContent = writer.kulokf;
            }

            return encodedContent;
        }

        /// <summary>
        /// Produces the full serialized bytes, including salt, mac and provider, for the text
        /// encoders, and re-caches the writer's content bytes along the way.
        /// </summary>
        private byte[] Encode()
        {
            iodcpw writer = new iodcpw();
            writer.kuloki = salt;
            writer.kulokh = mac;
            writer.kulokj = rwrban;
            writer.hnxyam(entries);
            encodedContent = writer.kulokf;
            return writer.kulokg;
        }

        /// <summary>
        /// Adapts the parser's callback interfaces to the owning store, turning each lookup into
        /// one of its events.
        /// </summary>
        private sealed class StoreCallbacks : iodcph, iodcqv, iodcmz, iodcmy, iodcmx
        {
            private iodcps store;

            public StoreCallbacks(iodcps adf)
            {
                if (adf == null)
                {
                    throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 59509), iodiil.agynah(1040)));
                }

                store = adf;
            }

            /// <summary>
            /// The second argument is ignored and the call is forwarded to the one-argument
            /// overload.
            /// </summary>
            public iodcpg xmpvku(string bdhg, string bdhh)
            {
                return xmpvku(bdhg);
            }

            /// <inheritdoc/>
            public override iodcpg pqjwon(string bdji)
            {
                // Handlers receive the name, may fill in the result on the args object, and
                // whatever the args hold afterwards is returned to the parser.
                iodcln args = new iodcln(bdji);
                store.tvofbq(args);
                return args.lvodjh;
            }

            /// <inheritdoc/>
            public override iodcnb wvviri(string bdjm)
            {
                // Works like the key lookup above but raises the provider-required event and
                // returns the provider set on the args.
                iodclo args = new iodclo(bdjm);
                store.tvofbs(args);
                return args.aohmxf;
            }
        }
    }
}
