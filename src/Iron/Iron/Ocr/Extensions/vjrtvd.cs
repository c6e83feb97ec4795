/*
 * Keeps a document's path objects as an observable list of vjrtvc wrappers and keeps the document
 * in step on removal. Add stamps the collection's document id on each item; Remove, RemoveAt and
 * Clear delete the object from the document first and renumber the rest. These members hide rather
 * than override the base ones, so calls through an ObservableCollection or Collection reference
 * skip this bookkeeping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Pdfium;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    [JsonObject(MemberSerialization.OptIn)]
    public class vjrtvd : ObservableCollection<vjrtvc>, vjrtux, IJsonSerializable, IDocumentPathObjectCollection<vjrtvc>
    {
        private readonly vjrtxf _document;
        private readonly IDocumentId _documentId;

        [JsonProperty("Items")]
        public IList<vjrtvc> raqrxy
        {
            get => Items;
            set
            {
                foreach (var dpo in value)
                    base.Add(dpo);
            }
        }

        [JsonConstructor]
        internal vjrtvd()
        {
        }
        /// <summary>
        /// Copies count native handles from ptr, wraps each through vjrtvu linked to the document,
        /// and adds it with base.Add; an empty or null array returns an empty collection, and ptr
        /// is freed only after the loop when freeBytes is set.
        /// </summary>
        internal vjrtvd(vjrtxf document, IDocumentId documentId, nint ptr, int count, bool freeBytes = true)
        {
            _document = document;
            _documentId = documentId;

            if (count == 0 || ptr == IntPtr.Zero)
                return;
            var rocoRay = new nint[count];
            Marshal.Copy(ptr, rocoRay, vjruap.xybvfi(0), count);
            for (var i = vjruap.xybvfi(0); i < count; i += vjruap.xybvfi(1))
            {
                vjrtuy dpo = new vjrtvu(documentId, rocoRay[i]);
                dpo.xmudbf = document;
                var wrapped = new vjrtvc(dpo);
                base.Add(wrapped);
            }
            if(freeBytes)
                PdfiumInterop.FreeBytes(ptr, vjruap.xybvfi(0));
        }
        /// <summary>
        /// Uses anongh so copied items keep their own DocumentId instead of taking this
        /// collection's.
        /// </summary>
        internal vjrtvd(vjrtxf document, IDocumentId documentId, IDocumentPathObjectCollection<vjrtvc> dpos)
        {
            _document = document;
            _documentId = documentId;
            foreach (var dpo in dpos)
                anongh(dpo);
        }
        public override int GetHashCode()
        {
            // XOR of item hashes ignores order, and equal hashes cancel: two items hashing to 5
            // give 5 ^ 5 = 0, leaving the seed.
            var hash = vjruap.xybvfi(1167);
            foreach (var id in this.Select(item => item.GetHashCode()))
                hash ^= id;
            
            return hash;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public new void Add(vjrtvc item)
        {
            item.DocumentId = _documentId;
            base.Add(item);
        }
        internal void anongh(vjrtvc item) => base.Add(item);
        public new void RemoveAt(int index) => Remove(base[index]);
        /// <summary>
        /// Removes the item from the document first, then lowers every higher ObjNum by one so the
        /// numbers stay contiguous. An item not in this collection is left alone.
        /// </summary>
        public new bool Remove(vjrtvc item)
        {
            if (!Contains(item)) return false;
            _document?.RemovePathObject(_documentId, item);
            item.DocumentId = null;
            // Renumbering example: removing ObjNum 2 from items 1, 2, 3, 4 turns 3 into 2 and 4
            // into 3.
            foreach (var p in this)
            {
                if (p.ObjNum > item.ObjNum)
                    p.ObjNum--;
            }
            return base.Remove(item);
        }
        public new void Clear()
        {
            while (Count > vjruap.xybvfi(0))
                RemoveAt(vjruap.xybvfi(0));

            base.Clear();
        }
        public string ToJson()
        {
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = (TypeNameHandling)vjruap.xybvfi(8),
                Formatting = (Formatting)vjruap.xybvfi(1)
            };
            return JsonConvert.SerializeObject(this, settings);
        }
        public new bool IsReadOnly => vjruap.xybvfi(0) != 0;
    }
}
