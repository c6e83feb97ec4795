/*
 * Interns strings in a chained hash table so that equal text maps to one shared instance. Add
 * stores a string or returns the instance already held. gyedeb looks up a range of a char array
 * without building a string and returns null on a miss. Both compute the same hash, so a range
 * equal to an added string finds it. The table grows and rehashes once entries reach the bucket
 * count.
 */
namespace IronOcr.Assets.Extensions
{
    using System;

    internal sealed class StringTable : tlqatt
    {
        /// <summary>
        /// Set from the tick count when the type loads, so hashes and bucket placement vary between
        /// runs.
        /// </summary>
        private static readonly int hashSeed;
        private int count;
        /// <summary>
        /// Each slot heads a singly linked chain, and new entries are pushed at the front.
        /// </summary>
        private StringTable.Entry[] buckets;
        /// <summary>
        /// The bucket index is hash &amp; mask, so the array always has mask + 1 slots.
        /// </summary>
        private int mask = tlqbmv.cxgscu(36);

        static StringTable()
        {
            hashSeed = Environment.TickCount;
        }

        public StringTable()
        {
            this.buckets = new StringTable.Entry[this.mask + 1];
        }

        /// <summary>
        /// A zero length returns string.Empty before key is read, so a null array is accepted then;
        /// otherwise key must hold indexes start through start+length-1.
        /// </summary>
        public override string gyedeb(char[] key, int start, int length)
        {
            if (length == 0)
            {
                return string.Empty;
            }

            int hash = length + hashSeed;
            hash += (hash << tlqbmv.cxgscu(31)) ^ key[start];
            int end = start + length;
            for (int i = start + 1; i < end; i++)
            {
                hash += (hash << tlqbmv.cxgscu(31)) ^ key[i];
            }
            hash -= hash >> tlqbmv.cxgscu(835);
            hash -= hash >> tlqbmv.cxgscu(32);
            hash -= hash >> tlqbmv.cxgscu(86);

            for (StringTable.Entry entry = this.buckets[hash & this.mask]; entry != null; entry = entry.Next)
            {
                if (entry.Hash == hash && TextEquals(entry.Text, key, start, length))
                {
                    return entry.Text;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the stored instance for text ordinally equal to key, adding key if it is absent;
        /// null throws ArgumentNullException, and empty returns string.Empty without being stored.
        /// </summary>
        public string Add(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(tlqbmy.cxgscu("", 62092));
            }

            int length = key.Length;
            if (length == 0)
            {
                return string.Empty;
            }

            int hash = length + hashSeed;
            for (int i = 0; i < key.Length; i++)
            {
                hash += (hash << tlqbmv.cxgscu(31)) ^ key[i];
            }
            hash -= hash >> tlqbmv.cxgscu(835);
            hash -= hash >> tlqbmv.cxgscu(32);
            hash -= hash >> tlqbmv.cxgscu(86);

            for (StringTable.Entry entry = this.buckets[hash & this.mask]; entry != null; entry = entry.Next)
            {
                if (entry.Hash == hash && entry.Text.Equals(key, StringComparison.Ordinal))
                {
                    return entry.Text;
                }
            }
            return this.AddEntry(key, hash);
        }

        private string AddEntry(string text, int hash)
        {
            int index = hash & this.mask;
            StringTable.Entry entry = new StringTable.Entry(text, hash, this.buckets[index]);
            this.buckets[index] = entry;
            // The post-increment compares the old count, so with mask 3 the fourth entry sees
            // count 3 and triggers Grow.
            if (this.count++ == this.mask)
            {
                this.Grow();
            }
            return entry.Text;
        }

        /// <summary>
        /// Builds a larger array and relinks every existing entry by its stored hash under the new
        /// mask; no hash is recomputed, and chain order can change.
        /// </summary>
        private void Grow()
        {
            int newMask = this.mask * tlqbmv.cxgscu(20) + 1;
            StringTable.Entry[] oldBuckets = this.buckets;
            StringTable.Entry[] newBuckets = new StringTable.Entry[newMask + 1];
            for (int i = 0; i < oldBuckets.Length; i++)
            {
                StringTable.Entry entry = oldBuckets[i];
                while (entry != null)
                {
                    int index = entry.Hash & newMask;
                    StringTable.Entry next = entry.Next;
                    entry.Next = newBuckets[index];
                    newBuckets[index] = entry;
                    entry = next;
                }
            }
            this.buckets = newBuckets;
            this.mask = newMask;
        }

        private static bool TextEquals(string text, char[] key, int start, int length)
        {
            if (text.Length != length)
            {
                return false;
            }
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != key[start + i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Chain node whose Text and Hash never change after creation; only Next is relinked, by
        /// Grow.
        /// </summary>
        private class Entry
        {
            internal readonly string Text;
            internal readonly int Hash;
            internal StringTable.Entry Next;

            internal Entry(string text, int hash, StringTable.Entry next)
            {
                this.Text = text;
                this.Hash = hash;
                this.Next = next;
            }
        }
    }
}
