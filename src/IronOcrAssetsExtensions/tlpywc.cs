/*
 * Keeps a table of tlpywf entries keyed by name, and guards it and every per-entry dictionary with
 * one lock. ubxwyt and ubxwyu register an entry at most once per name. tnslyk then receives events
 * and picks one of three counting paths from the runtime type of the sender. Each path increments
 * a tlpywd counter keyed by a string pair inside the named entry. Events for names that were never
 * registered are dropped, so registration must happen before counting. nqjuof returns a snapshot
 * of the entries, and ubxwys turns text into a Base64 string.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpywc : tlpywa, tlpyuf
    {
        /// <summary>
        /// Locked on every read and write of entries and of the dictionaries inside them.
        /// </summary>
        private object syncRoot;
        private Dictionary<string, tlpywf> entries;

        public IEnumerable<tlpywf> nqjuof
        {
            get
            {
                lock (this.syncRoot)
                {
                    // Copies the values inside the lock, so later registrations do not change what
                    // a caller is already enumerating.
                    return new ReadOnlyCollection<tlpywf>((IList<tlpywf>)new List<tlpywf>((IEnumerable<tlpywf>)this.entries.Values));
                }
            }
        }

        public tlpywc()
        {
            this.syncRoot = new object();
            this.entries = new Dictionary<string, tlpywf>();
        }

        /// <summary>
        /// A null value is ignored, and the first registration of a name wins. A null name makes
        /// ContainsKey throw ArgumentNullException.
        /// </summary>
        public void ubxwyt(string name, tlpyzc value)
        {
            if (value == null)
            {
                return;
            }

            lock (this.syncRoot)
            {
                if (this.entries.ContainsKey(name))
                {
                    return;
                }

                tlpywf entry = new tlpywf();
                entry.dwgrhs = value;
                this.entries.Add(name, entry);
            }
        }

        /// <summary>
        /// Shares its name space with ubxwyt, so a name already registered through either method
        /// blocks the other.
        /// </summary>
        public void ubxwyu(string name, Exception error)
        {
            if (error == null)
            {
                return;
            }

            lock (this.syncRoot)
            {
                if (this.entries.ContainsKey(name))
                {
                    return;
                }

                tlpywf entry = new tlpywf();
                entry.dwgrhs = error;
                this.entries.Add(name, entry);
            }
        }

        public void tnslyk(tlpyug source, params object[] args)
        {
            // Any other argument count is ignored without an error. A non-string element at the
            // indexes read below throws InvalidCastException.
            if (args.Length != tlqbmv.cxgscu(5))
            {
                return;
            }

            string first = (string)args[0];
            string name = (string)args[tlqbmv.cxgscu(20)];
            string second = (string)args[tlqbmv.cxgscu(0)];

            // The type checks run in order, and the first match wins. A source that matches none
            // of them is ignored.
            if ((object)source is tlpyyx)
            {
                CountPrimary(name, first, second);
                return;
            }

            if ((object)source is tlpyyw)
            {
                CountSecondary(name, first, second);
                return;
            }

            if ((object)source is tlpywr)
            {
                CountTertiary(name, first, second);
            }
        }

        /// <summary>
        /// The first event for a pair creates its counter, and every event, the first included,
        /// calls ryjsqj. For example, two events with name "a" and pair ("x","y") leave one counter
        /// that has been incremented twice.
        /// </summary>
        private void CountPrimary(string name, string first, string second)
        {
            lock (this.syncRoot)
            {
                tlpywf entry = this.FindEntry(name);
                if (entry == null)
                {
                    return;
                }

                tlpywe key = new tlpywe(first, second);
                tlpywd counter;
                if (!entry.dwgrht.TryGetValue(key, out counter))
                {
                    counter = new tlpywd(key.rejgay, key.rejgaz);
                    entry.dwgrht.Add(key, counter);
                }
                counter.ryjsqj();
            }
        }

        /// <summary>
        /// Same steps as CountPrimary, but it counts into the dwgrhs dictionary.
        /// </summary>
        private void CountSecondary(string name, string first, string second)
        {
            lock (this.syncRoot)
            {
                tlpywf entry = this.FindEntry(name);
                if (entry == null)
                {
                    return;
                }

                tlpywe key = new tlpywe(first, second);
                tlpywd counter;
                if (!entry.dwgrhs.TryGetValue(key, out counter))
                {
                    counter = new tlpywd(key.rejgay, key.rejgaz);
                    entry.dwgrhs.Add(key, counter);
                }
                counter.ryjsqj();
            }
        }

        /// <summary>
        /// Same steps as CountPrimary, but it counts into the dwgrhu dictionary.
        /// </summary>
        private void CountTertiary(string name, string first, string second)
        {
            lock (this.syncRoot)
            {
                tlpywf entry = this.FindEntry(name);
                if (entry == null)
                {
                    return;
                }

                tlpywe key = new tlpywe(first, second);
                tlpywd counter;
                if (!entry.dwgrhu.TryGetValue(key, out counter))
                {
                    counter = new tlpywd(key.rejgay, key.rejgaz);
                    entry.dwgrhu.Add(key, counter);
                }
                counter.ryjsqj();
            }
        }

        /// <summary>
        /// Callers already hold syncRoot. A null name returns null here, because TryGetValue would
        /// throw on it.
        /// </summary>
        private tlpywf FindEntry(string name)
        {
            if (name == null)
            {
                return null;
            }

            tlpywf entry;
            if (this.entries.TryGetValue(name, out entry))
            {
                return entry;
            }
            return null;
        }

        /// <summary>
        /// Null or empty text returns an empty string without calling tlpyza.
        /// </summary>
        public string ubxwys(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            tlpyza hasher = new tlpyza(0);
            // The text is encoded as UTF-8, so the same string always gives the same input bytes.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
            hasher.jpigkh(bytes, 0, bytes.Length);
            return System.Convert.ToBase64String(hasher.xnkefx);
        }
    }
}
