/*
 * Wraps a plain list of characters and can fill it from a native array of struct pointers. The
 * native constructor copies count pointers and builds a DocumentCharacter from each, in order. By
 * default it then frees the pointer array itself, while the list members just forward to the inner
 * List.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    internal class DocumentCharacterCollection : IDocumentCharCollection, IList<IDocumentCharacter>, ICollection<IDocumentCharacter>, IEnumerable<IDocumentCharacter>, IEnumerable
    {
        private readonly List<IDocumentCharacter> characters = new List<IDocumentCharacter>();

        internal DocumentCharacterCollection(IDocumentId documentId, nint source, int count, bool freeSource = true)
        {
            // A zero count or a null array yields an empty collection and skips freeing the
            // source.
            if (count == 0 || source == IntPtr.Zero)
            {
                return;
            }
            nint[] pointers = new nint[count];
            // For count 3 this reads three pointer-sized entries starting at source, and each
            // becomes one character at the matching index.
            Marshal.Copy(source, pointers, 0, count);
            for (int i = 0; i < count; i++)
            {
                IDocumentCharacter character = new DocumentCharacter(documentId, pointers[i]);
                Add(character);
            }
            // Pass freeSource false when the caller still owns the pointer array; each
            // DocumentCharacter constructor handles its own struct.
            if (freeSource)
            {
                PdfiumInterop.FreeBytes(source, 0);
            }
        }

        internal DocumentCharacterCollection()
        {
        }

        public IEnumerator<IDocumentCharacter> GetEnumerator()
        {
            return characters.GetEnumerator();
        }

        public override int GetHashCode()
        {
            // XOR makes the result independent of order, and two elements with equal hashes
            // cancel, so a list holding the same character twice hashes like an empty one, to the
            // pooled seed.
            int hash = ConstantPool.Get(1106);
            foreach (int characterHash in this.Select(character => character.GetHashCode()))
            {
                hash ^= characterHash;
            }
            return hash;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(IDocumentCharacter item)
        {
            characters.Add(item);
        }

        public void Clear()
        {
            characters.Clear();
        }

        public bool Contains(IDocumentCharacter item)
        {
            return characters.Contains(item);
        }

        public void CopyTo(IDocumentCharacter[] array, int arrayIndex)
        {
            characters.CopyTo(array, arrayIndex);
        }

        public bool Remove(IDocumentCharacter item)
        {
            return characters.Remove(item);
        }

        public int Count
        {
            get { return characters.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public int IndexOf(IDocumentCharacter item)
        {
            return characters.IndexOf(item);
        }

        public void Insert(int index, IDocumentCharacter item)
        {
            characters.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            characters.RemoveAt(index);
        }

        public IDocumentCharacter this[int index]
        {
            get { return characters[index]; }
            set { characters[index] = value; }
        }
    }
}
