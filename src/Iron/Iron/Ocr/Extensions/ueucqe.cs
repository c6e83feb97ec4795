/*
 * Wraps a native handle as a result object whose views all read through one kmttfd pointer: two
 * ueucqy collections, a read-only string dictionary, a model from uoxbdh and a mask from dkmfcq.
 * Each read of uoxbdh and each dkmfcq call makes a fresh native call and wraps its out pointer in
 * a new object. ueucqf builds the dictionary by splitting one stored entry into key names and
 * looking each value up by key.
 */
using EvtaLiaware.Abstractions;
using EvtaLiaware.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;

#nullable enable 

namespace Iron.Ocr.Extensions
{
    internal class ueucqe : ueucqh
    {
        private readonly ueucqy iwjsry;
        private readonly ueucqy iwjsrz;
        private readonly IDictionary<string, string> iwjssa;

        /// <summary>
        /// The three views keep the raw pointer rather than this object; only yngfaq below hands it
        /// to xxaotl.
        /// </summary>
        public unsafe ueucqe(nint handle, bool owns = true) : base(handle, owns)
        {
            this.iwjsry = new ueucrb((ueucqa.kmttfd*)handle);
            this.iwjsrz = new ueucrc((ueucqa.kmttfd*)handle);
            this.iwjssa = new ueucqf((ueucqa.kmttfd*)handle);
        }

        public unsafe ueucqq uoxbdh
        {
            get
            {
                ueucqa.kmttfp* text;
                // The status from xxaotg goes through ueucqv.lholyr before text is wrapped, and
                // each read returns a separate ueucqq for the caller to dispose.
                ueucqv.lholyr(ueucqo.itcpxx.xxaotg((ueucqa.kmttfd*)this.iwjssc, &text), null);
                return new ueucqq(text);
            }
        }

        public ueucqy uoxbdi => this.iwjsry;

        public ueucqy uoxbdj => this.iwjsrz;

        public unsafe ueucqm dkmfcq()
        {
            ueucqa.kmttfk* mask;
            ueucqv.lholyr(ueucqo.itcpxx.xxaoth((ueucqa.kmttfd*)this.iwjssc, &mask), null);
            // The mask receives the counts of uoxbdi and uoxbdj as they are at this call.
            return new ueucqm(mask, this.uoxbdi.Count, this.uoxbdj.Count);
        }

        public IDictionary<string, string> uoxbdk => this.iwjssa;

        protected override unsafe void yngfaq()
        {
            ueucqo.itcpxx.xxaotl((ueucqa.kmttfd*)this.iwjssc);
        }
    }

    internal partial class ueucqf : IDictionary<string, string>, ICollection<KeyValuePair<string, string>>, IEnumerable<KeyValuePair<string, string>>, System.Collections.IEnumerable
    {
        private readonly unsafe ueucqa.kmttfd* unjycj;

        public unsafe ueucqf(ueucqa.kmttfd* data) => this.unjycj = data;

        public unsafe void oofloj()
        {
            // A null pointer is reported as ObjectDisposedException.
            if (this.unjycj == default(ueucqa.kmttfd*))
            {
                throw new ObjectDisposedException(ueuctb.gpdtli(92179));
            }
        }

        public string this[string key]
        {
            get
            {
                string value;
                // A missing key becomes KeyNotFoundException whose message ends with the key
                // itself.
                if (!this.TryGetValue(key, out value))
                {
                    throw new KeyNotFoundException(ueuctb.gpdtli(92358) + key);
                }
                return value;
            }
        }

        /// <summary>
        /// Every access reads one stored entry again and splits it. Count, ContainsKey, Values and
        /// enumeration therefore repeat native lookups each time. If the stored list is empty,
        /// Keys is empty, so Count is 0.
        /// </summary>
        public ICollection<string> Keys => this[ueuctb.gpdtli(92342)] is var stored && stored.Length == 0 ? Array.Empty<string>() : stored.Split(new char[] { (char)ueuctc.gpdtll(27) });

        /// <summary>
        /// Built eagerly into a List with one indexer lookup per key, so later native changes do
        /// not reach the returned collection.
        /// </summary>
        public ICollection<string> Values => (from key in this.Keys
                                              select this[key]).ToList<string>();

        /// <summary>
        /// Counts the pieces after splitting, so a stored entry with two separators gives 3, and a
        /// name listed twice is counted twice.
        /// </summary>
        public int Count => this.Keys.Count;

        public bool IsReadOnly => false;

        public void Add(string key, string value) => throw new NotSupportedException();

        public void Add(KeyValuePair<string, string> item) => throw new NotSupportedException();

        public void Clear() => throw new NotSupportedException();

        /// <summary>
        /// Only the key is compared; the pair's value is ignored.
        /// </summary>
        public bool Contains(KeyValuePair<string, string> item) => this.ContainsKey(item.Key);

        public bool ContainsKey(string key) => this.Keys.Contains(key);

        public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex)
        {
            if (array == null)
            {
                throw new ArgumentNullException(ueuctb.gpdtli(92305));
            }
            if (arrayIndex < ueuctc.gpdtll(0))
            {
                throw new ArgumentOutOfRangeException(ueuctb.gpdtli(92484));
            }
            // For example, a 5-slot array with arrayIndex 3 has room for 2, so a Count of 3 throws
            // here.
            if (array.Length - arrayIndex < this.Count)
            {
                throw new ArgumentException(ueuctb.gpdtli(92495));
            }
            int index = 0;
            foreach (KeyValuePair<string, string> item in this)
            {
                // Stops writing once Count pairs have been copied, even if enumeration yields
                // more.
                if (!(index < this.Count))
                {
                    break;
                }
                array[arrayIndex + index] = item;
                index = checked(index + 1);
            }
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            // Keys is read once when enumeration starts; each value is looked up as its pair is
            // yielded, so a key no longer found at that point throws KeyNotFoundException partway
            // through the loop.
            foreach (string item in this.Keys)
            {
                yield return new KeyValuePair<string, string>(item, this[item]);
            }
        }

        public bool Remove(string key) => throw new NotSupportedException();

        public bool Remove(KeyValuePair<string, string> item) => throw new NotSupportedException();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}
