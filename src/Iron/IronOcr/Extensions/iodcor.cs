/*
 * Keeps a table of per-key records, each created once with either an iodcrr result or an
 * exception. Later, xtifby tallies name/value pairs into one of three counter maps on the matching
 * record, choosing the map by the runtime type of the source it is given. One lock object guards
 * every read and write of the table and its counter maps. A record must already exist for its key
 * before counting has any effect. hipwyp separately turns text into a Base64 string of the bytes
 * produced by an iodcrp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;

namespace IronOcr.Extensions
{
    internal sealed class iodcor : iodcop, iodcmu
    {
        #region Fields
        /// <summary>
        /// Guards the entries dictionary and the counter maps inside its records; FindEntry does
        /// not lock, so it is only called while this is held.
        /// </summary>
        private readonly object syncRoot;
		/// <summary>
		/// One record per key; the first hipwyq or hipwyr call for a key decides whether it carries
		/// a result or an error.
		/// </summary>
		private readonly Dictionary<string, iodcou> entries;
        #endregion


        #region Properties
		public IEnumerable<iodcou> yrndkq
        {
            get
            {
                // Copies the values into a new list while locked and wraps it read-only, so
                // callers enumerate a snapshot that later additions do not change; the records in
                // it are still the live objects.
                lock (this.syncRoot)
                {
                    return new ReadOnlyCollection<iodcou>(new List<iodcou>(this.entries.Values));
                }
            }
        }
        #endregion

        #region Constructor
        public iodcor()
        {
            this.syncRoot = new object();
            this.entries = new Dictionary<string, iodcou>();
        }
        #endregion

        #region Methods
        public void hipwyq(string key, iodcrr result)
        {
            // A null result is dropped, so no record is created for the key.
            if (result == null)
            {
                return;
            }
            lock (this.syncRoot)
            {
                // The first call for a key wins: later calls with the same key, from this method
                // or hipwyr, are ignored. The key must not be null, as Dictionary rejects null
                // keys.
                if (this.entries.ContainsKey(key))
                {
                    return;
                }
                iodcou entry = new iodcou();
                entry.agetgy = result;
                this.entries.Add(key, entry);
            }
        }

        public void hipwyr(string key, Exception error)
        {
            // Same rules as hipwyq: a null error is dropped and an existing key is left as it is,
            // so a key that already holds a result never gains an error.
            if (error == null)
            {
                return;
            }
            lock (this.syncRoot)
            {
                if (this.entries.ContainsKey(key))
                {
                    return;
                }
                iodcou entry = new iodcou();
                entry.agetgz = error;
                this.entries.Add(key, entry);
            }
        }

        public void xtifby(iodcmv source, params object[] args)
        {
            // Any other argument count is ignored silently instead of failing.
            if (args.Length != iodiil.agynah(6))
            {
                return;
            }
            string name = (string)args[0];
            string value = null;
            string key = null;
            // The type checks run in order and stop at the first match, so a source of more than
            // one of these types is handled by the first branch only.
            if (source is iodcrm)
            {
                value = (string)args[iodiil.agynah(0)];
                key = (string)args[iodiil.agynah(11)];
                this.RecordFirstKind(key, name, value);
                return;
            }
            if (source is iodcrl)
            {
                this.RecordSecondKind(key, name, value);
                return;
            }
            if (source is iodcpg)
            {
                this.RecordThirdKind(key, name, value);
            }
        }

        private void RecordFirstKind(string key, string name, string value)
        {
            // Lookup, counter creation and insertion happen under one lock, so two calls for the
            // same pair cannot both add a counter.
            lock (this.syncRoot)
            {
                iodcou entry = this.FindEntry(key);
                if (entry == null)
                {
                    return;
                }
                // Counters are keyed by the name and value pair; a pair seen again reuses its
                // counter, and enugrv is called on it in both cases.
                iodcot counterKey = new iodcot(name, value);
                iodcos counter;
                if (!entry.agethb.TryGetValue(counterKey, out counter))
                {
                    counter = new iodcos(counterKey.feokxu, counterKey.feokxv);
                    entry.agethb.Add(counterKey, counter);
                }
                counter.enugrv();
            }
        }

        private void RecordSecondKind(string key, string name, string value)
        {
            lock (this.syncRoot)
            {
                iodcou entry = this.FindEntry(key);
                if (entry == null)
                {
                    return;
                }
                // As in RecordFirstKind, but the counters go into agetha.
                iodcot counterKey = new iodcot(name, value);
                iodcos counter;
                if (!entry.agetha.TryGetValue(counterKey, out counter))
                {
                    counter = new iodcos(counterKey.feokxu, counterKey.feokxv);
                    entry.agetha.Add(counterKey, counter);
                }
                counter.enugrv();
            }
        }

        private void RecordThirdKind(string key, string name, string value)
        {
            lock (this.syncRoot)
            {
                iodcou entry = this.FindEntry(key);
                if (entry == null)
                {
                    return;
                }
                // As in RecordFirstKind, but the counters go into agethc.
                iodcot counterKey = new iodcot(name, value);
                iodcos counter;
                if (!entry.agethc.TryGetValue(counterKey, out counter))
                {
                    counter = new iodcos(counterKey.feokxu, counterKey.feokxv);
                    entry.agethc.Add(counterKey, counter);
                }
                counter.enugrv();
            }
        }

        private iodcou FindEntry(string key)
        {
            iodcou entry;
            // A null or unknown key gives null, which makes the Record methods return without
            // counting.
            if ((key == null) || !this.entries.TryGetValue(key, out entry))
            {
                return null;
            }
            return entry;
        }

        public string hipwyp(string text)
        {
            // Null and empty text both give an empty string without using iodcrp.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            iodcrp digest = new iodcrp(0);
            // The whole UTF-8 encoding of text is fed in, and the result is the Base64 form of
            // rdokgt after that call.
            digest.xilppj(Encoding.UTF8.GetBytes(text), 0, Encoding.UTF8.GetByteCount(text));
            return Convert.ToBase64String(digest.rdokgt);
        }

        #endregion
    }
}
