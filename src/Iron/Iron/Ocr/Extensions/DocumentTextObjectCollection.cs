using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Wraps an unmanged collection of pdfium DocumentTextObjects(i.e. pdfium_document_text) as a strong-typed managed list.
    /// Uses base indexer so caller doesn't need to know details about the underlying pdfium object
    /// </summary>
    internal class DocumentTextObjectCollection : IDocumentTextObjectCollection, IList<IDocumentTextObject>
    {
        readonly List<IDocumentTextObject> list = new List<IDocumentTextObject>();

        ///<param name="PdfDocumentId">Document that document_pages_t was loaded from, so objects can reference their page</param>
        ///<param name="document_pages">Unmanged array of document_page_t*.</param>
        ///<param name="numPages">length of document_pages array</param>
        ///<param name="FreeBytes">Frees the array after ctor is executed</param>
        internal DocumentTextObjectCollection(IPdfDocumentId PdfDocumentId, IntPtr document_pages, int numPages, bool FreeBytes = true)
        {
            // Get the handles from unmanaged memory
            if (numPages == 0 || document_pages == IntPtr.Zero) return;
            // Handles are copied into a managed array first, so the native array can be released
            // below without invalidating the wrapped objects.
            IntPtr[] handles = new IntPtr[numPages];
            Marshal.Copy(document_pages, handles, 0, numPages);

            // One text object is made per handle, in native array order, so list index i matches
            // page i of the document.
            for (int i = 0; i < numPages; i += 1)
            {
                IDocumentTextObject t = new DocumentTextObject(PdfDocumentId, handles[i]);
                Add(t);
            }

            // The native array is freed only after every handle has been copied, so freeing it
            // never races the loop above; an early return leaves it unfreed.
            if (FreeBytes)
            {
                PdfiumInterop.FreeBytes(document_pages, 0);
            }
        }

        /// <summary>
        /// Empty collection, used when there is no native array to wrap.
        /// </summary>
        internal DocumentTextObjectCollection() { }

        public IEnumerator<IDocumentTextObject> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        /// <summary>
        /// XOR over the item hashes seeded with a fixed value; the result ignores item order, and
        /// two equal items cancel out.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = NumberTable.GetInt32(1107);
            foreach (var v in this.Select(x => x.GetHashCode()))
            {
                hash = hash ^ v;
            }
            return hash;

        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region ICollection wrapper
        public void Add(IDocumentTextObject item)
        {
            list.Add(item);
        }

        public void Clear()
        {
            list.Clear();
        }

        public bool Contains(IDocumentTextObject item)
        {
            return list.Contains(item);
        }

        public void CopyTo(IDocumentTextObject[] array, int arrayIndex)
        {
            list.CopyTo(array, arrayIndex);
        }

        public bool Remove(IDocumentTextObject item)
        {
            return list.Remove(item);
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool IsReadOnly
        {
            // The list is always editable, even when it was built from native memory.
            get { return false; }
        }
        #endregion

        #region IList wrapper

        public int IndexOf(IDocumentTextObject item)
        {
            return list.IndexOf(item);
        }

        public void Insert(int index, IDocumentTextObject item)
        {
            list.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public IDocumentTextObject this[int index]
        {
            get
            {
                return list[index];
            }
            set
            {
                list[index] = value;
            }
        }
        #endregion
    }

}
