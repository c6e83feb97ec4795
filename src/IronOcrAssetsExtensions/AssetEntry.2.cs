/*
 * Holds one asset record: raw bytes, a name, a list of byte chunks, text, an index and a start/end
 * pair, with Offset, Length and Tag left writable after construction. The two shorter constructors
 * forward to the full one, which checks its input and assigns every read-only property.
 */
using System.Collections.Generic;
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class AssetEntry
    {
        public byte[] Data { get; private set; }

        public int Index { get; private set; }
        public string Name { get; private set; }
        public IList<byte[]> Parts { get; private set; }
        public string Text { get; private set; }

        public bool HasRange
        {
            get
            {
                // End and Start are each compared with the value returned by tlqbmv.cxgscu(1);
                // when End is not below that value, the result depends on how Start compares with
                // it.
                if (End >= tlqbmv.cxgscu(1))
                {
                    return (Start < tlqbmv.cxgscu(1) ? 1 : 0) == tlqbmv.cxgscu(1);
                }

                return tlqbmv.cxgscu(1) != 0;
            }
        }

        public int Offset { get; set; }
        public int Start { get; private set; }
        public int Length { get; set; }
        public int End { get; private set; }
        public object Tag { get; set; }

        /// <summary>
        /// Index, Start and End all default to -1 here.
        /// </summary>
        public AssetEntry(byte[] data, string name,
                      IList<byte[]> parts, string text)
            : this(data, -1, name, parts, text, -1, -1)
        {
        }

        /// <summary>
        /// Start and End default to -1, keeping the caller's index.
        /// </summary>
        public AssetEntry(byte[] data, int index, string name,
                      IList<byte[]> parts, string text)
            : this(data, index, name, parts, text, -1, -1)
        {
        }

        public AssetEntry(byte[] data, int index, string name,
                      IList<byte[]> parts,
                      string text, int start, int end)
        {
            // Only the case where both data and name are null is rejected; either one alone being
            // null passes, and parts and text are never checked.
            if (data == null && name == null)
            {
                throw new ArgumentException();
            }

            Data = data;
            Index = index;
            Name = name;
            Parts = parts;
            Text = text;
            Start = start;
            End = end;
        }
    }
}
