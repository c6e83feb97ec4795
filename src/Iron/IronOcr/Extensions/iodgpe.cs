/*
 * Lays out one line of chunks inside a fixed width and reports the line's measurements. A line
 * starts from its left edge and available width, or from a copied state. Callers feed chunks one
 * at a time to uskmop, which places them and returns any part that did not fit, to go on the next
 * line. The remaining width heoixn shrinks as chunks are added. The getters then turn the stored
 * chunks, heoixn, the alignment code heoixe and the direction flag heoixg into a start position,
 * vertical extents, counts and text.
 */
using System;
using System.Collections;
using System.Text;

namespace IronOcr.Extensions
{
    /// <summary>
    /// heoixn is the width still free and heoixl is the full width, so heoixl - heoixn is the width
    /// used so far. heoixi holds iodgnw chunks in the order they were placed.
    /// </summary>
    internal sealed class iodgpe
    {
        protected internal int heoixe;

        protected internal float heoixf;

        protected internal bool heoixg;

        protected internal float heoixh;

        protected internal ArrayList heoixi;

        protected internal iodgfh heoixj;

        protected internal bool heoixk;

        protected internal float heoixl;

        protected internal float heoixm;

        protected internal float heoixn;

        /// <summary>
        /// The free width starts as right - left, for example left 10 and right 110 give 100 for
        /// both heoixn and heoixl. heoixf takes the height passed in and can only grow, in
        /// AddChunk.
        /// </summary>
        internal iodgpe(float left, float right, int alignment, float height)
        {
            heoixh = left;
            heoixn = right - left;
            heoixl = heoixn;
            heoixe = alignment;
            heoixf = height;
            heoixi = new ArrayList();
        }

        /// <summary>
        /// Restores a line from saved values. The ArrayList passed in is stored as it is, so later
        /// changes through either reference affect both.
        /// </summary>
        internal iodgpe(float left, float originalWidth, float remainingWidth, int alignment, bool newlineSplit, ArrayList chunks, bool rightToLeft)
        {
            heoixh = left;
            heoixn = remainingWidth;
            heoixl = originalWidth;
            heoixe = alignment;
            heoixi = chunks;
            heoixg = rightToLeft;
            heoixk = newlineSplit;
        }

        /// <summary>
        /// When both mnfhhn and ujasan() hold, the chunk's mnfhhg.cpgnhm + mnfhhi + mnfhhg.rvoctc
        /// replaces the line height if it is larger. The chunk is added to the list in every case.
        /// </summary>
        private void AddChunk(iodgnw chunk)
        {
            if (chunk.mnfhhn && chunk.ujasan())
            {
                float imageHeight = chunk.mnfhhg.cpgnhm + chunk.mnfhhi + chunk.mnfhhg.rvoctc;
                if (imageHeight > heoixf)
                {
                    heoixf = imageHeight;
                }
            }
            heoixi.Add(chunk);
        }

        /// <summary>
        /// Places one chunk and returns what is left for the next line, or null. A null chunk, or
        /// one whose text is empty, is ignored and null is returned. The chunk is first split
        /// against the free width, giving overflow. heoixk records whether the line ended because
        /// of that split, unless ujasax() decides it directly.
        /// </summary>
        internal iodgnw uskmop(iodgnw chunk)
        {
            if (chunk == null || chunk.ToString().Equals(string.Empty))
            {
                return null;
            }
            iodgnw overflow = chunk.ujasas(heoixn);
            heoixk = chunk.ujasax() ? iodiil.agynah(0) != 0 : overflow == null;
            // A chunk with ujasar() carries an object array read from ujasai: a target position
            // and a flag.
            if (chunk.ujasar())
            {
                object[] tab = (object[])chunk.ujasai(iodiio.agynar("", 63037));
                float tabPosition = (float)tab[iodiil.agynah(0)];
                bool newline = (bool)tab[iodiil.agynah(11)];
                // If the flag is set and the position lies inside the width already used, the
                // chunk is returned unplaced so that the caller starts a new line with it.
                // Otherwise the free width becomes everything right of the position, and the chunk
                // is positioned at the line's left edge before it is added.
                if (newline && tabPosition < heoixl - heoixn)
                {
                    return chunk;
                }
                heoixn = heoixl - tabPosition;
                chunk.ujasah(heoixh);
                AddChunk(chunk);
            }
            else if (chunk.mnfhhj > iodiil.agynah(1) || chunk.ujasan())
            {
                // Content that is present is always added, even when the split left a remainder.
                // ujasba() is called on it first, and its width mnfhhm is then subtracted from the
                // free width.
                if (overflow != null)
                {
                    chunk.ujasba();
                }
                heoixn -= chunk.mnfhhm;
                AddChunk(chunk);
            }
            else if (heoixi.Count >= iodiil.agynah(0))
            {
                heoixn += ((iodgnw)heoixi[heoixi.Count - iodiil.agynah(0)]).ujasba();
            }
            else
            {
                // The remainder becomes the chunk and is split again with ujasau. It is added if
                // it has content. Otherwise only the new remainder, if any, is added and null is
                // returned.
                chunk = overflow;
                overflow = chunk.ujasau(heoixn);
                heoixn -= chunk.mnfhhm;
                if (chunk.mnfhhj > iodiil.agynah(1))
                {
                    AddChunk(chunk);
                    return overflow;
                }
                if (overflow != null)
                {
                    AddChunk(overflow);
                }
                return null;
            }
            return overflow;
        }

        /// <summary>
        /// Counts the chunks for which ujasam() holds. The scan stops at the first ujasar() chunk
        /// and returns the start value at once, so rocsqu skips its alignment offsets only when
        /// such chunks are present.
        /// </summary>
        internal int uskmor()
        {
            int count = iodiil.agynah(1);
            IEnumerator enumerator = heoixi.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    iodgnw chunk = (iodgnw)enumerator.Current;
                    if (chunk.ujasar())
                    {
                        return iodiil.agynah(1);
                    }
                    if (chunk.ujasam())
                    {
                        count += iodiil.agynah(0);
                    }
                }
            }
            finally
            {
                if (enumerator as IDisposable != null)
                {
                    ((IDisposable)enumerator).Dispose();
                }
            }
            return count;
        }

        /// <summary>
        /// Moves the left edge right by extra and takes the same amount off the free width, so the
        /// right edge stays where it was.
        /// </summary>
        internal void uskmos(float extra)
        {
            heoixh += extra;
            heoixn -= extra;
        }

        internal float rocsqt
        {
            get
            {
                return heoixf;
            }
        }

        /// <summary>
        /// Start position of the line. In right-to-left mode, the free width, or a share of it, is
        /// added to the left edge depending on heoixe. In left-to-right mode this happens only when
        /// uskmor() returns 0. For example, with left 10, free width 40 and the alignment code that
        /// adds all of it, the line starts at 50.
        /// </summary>
        internal float rocsqu
        {
            get
            {
                if (heoixg)
                {
                    if (heoixe == 0)
                    {
                        return heoixh + heoixn;
                    }
                    if (heoixe == iodiil.agynah(0))
                    {
                        return heoixh + heoixn / iodiil.agynaj(8);
                    }
                    return heoixh;
                }
                if (uskmor() == 0)
                {
                    if (heoixe == iodiil.agynah(11))
                    {
                        return heoixh + heoixn;
                    }
                    if (heoixe == iodiil.agynah(0))
                    {
                        return heoixh + heoixn / iodiil.agynaj(8);
                    }
                }
                return heoixh;
            }
        }

        /// <summary>
        /// Counts the characters in the line's text that equal the character code
        /// iodiil.agynah(44).
        /// </summary>
        internal int rocsqv
        {
            get
            {
                string text = ToString();
                int length = text.Length;
                int count = iodiil.agynah(1);
                for (int index = iodiil.agynah(1); index < length; index += iodiil.agynah(0))
                {
                    if (text[index] == iodiil.agynah(44))
                    {
                        count += iodiil.agynah(0);
                    }
                }
                return count;
            }
        }

        internal bool rocsqw
        {
            get
            {
                return heoixg;
            }
        }

        internal float rocsqx
        {
            get
            {
                return heoixn;
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the index is outside the list.
        /// </summary>
        public iodgnw uskmot(int index)
        {
            if (index < iodiil.agynah(1) || index >= heoixi.Count)
            {
                return null;
            }
            return (iodgnw)heoixi[index];
        }

        public IEnumerator uskmou()
        {
            return heoixi.GetEnumerator();
        }

        /// <summary>
        /// Sums mnfhhk over all chunks.
        /// </summary>
        public int uskmov()
        {
            int total = iodiil.agynah(1);
            IEnumerator enumerator = heoixi.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    iodgnw chunk = (iodgnw)enumerator.Current;
                    total += chunk.mnfhhk;
                }
            }
            finally
            {
                if (enumerator as IDisposable != null)
                {
                    ((IDisposable)enumerator).Dispose();
                }
            }
            return total;
        }

        /// <summary>
        /// Sums each chunk's ujasaw result for the given character and word spacing.
        /// </summary>
        public float uskmow(float charSpacing, float wordSpacing)
        {
            float total = iodiil.agynaj(4);
            for (int index = iodiil.agynah(1); index < heoixi.Count; index += iodiil.agynah(0))
            {
                iodgnw chunk = (iodgnw)heoixi[index];
                total += chunk.ujasaw(charSpacing, wordSpacing);
            }
            return total;
        }

        /// <summary>
        /// For the two alignment codes agynah(6) and agynah(9), the answer comes from comparing the
        /// free width with iodiil.agynaj(4) through iodgee.lcqqwq. Every other code gives the fixed
        /// value iodiil.agynah(1) != 0.
        /// </summary>
        public bool uskmox()
        {
            if (heoixe == iodiil.agynah(6) || heoixe == iodiil.agynah(9))
            {
                return iodgee.lcqqwq(heoixn, iodiil.agynaj(4));
            }
            return iodiil.agynah(1) != 0;
        }

        /// <summary>
        /// Turns alignment code agynah(6) into agynah(1). Other codes are left unchanged.
        /// </summary>
        public void uskmoy()
        {
            if (heoixe == iodiil.agynah(6))
            {
                heoixe = iodiil.agynah(1);
            }
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            IEnumerator enumerator = heoixi.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    iodgnw chunk = (iodgnw)enumerator.Current;
                    stringBuilder.Append(chunk);
                }
            }
            finally
            {
                if (enumerator as IDisposable != null)
                {
                    ((IDisposable)enumerator).Dispose();
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Largest upward extent over the chunks. For ujasan() chunks it is mnfhhg.cpgnhm + mnfhhi,
        /// and for the others it comes from their font's metric. An empty line returns the start
        /// value.
        /// </summary>
        public float rocsqy
        {
            get
            {
                float ascender = iodiil.agynaj(4);
                IEnumerator enumerator = heoixi.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        iodgnw chunk = (iodgnw)enumerator.Current;
                        if (chunk.ujasan())
                        {
                            ascender = Math.Max(ascender, chunk.mnfhhg.cpgnhm + chunk.mnfhhi);
                        }
                        else
                        {
                            iodgos font = chunk.mnfhhf;
                            ascender = Math.Max(ascender, font.rtjjgh.ysgrvr(iodiil.agynah(0), font.rtjjgk));
                        }
                    }
                }
                finally
                {
                    if (enumerator as IDisposable != null)
                    {
                        ((IDisposable)enumerator).Dispose();
                    }
                }
                return ascender;
            }
        }

        /// <summary>
        ///  Return the bottom of this line 
        /// </summary>
        public float rocsqz
        {
            // Same scan as rocsqy, but it keeps the smallest value: mnfhhi for ujasan() chunks,
            // and another font metric for the rest.
            get
            {
                float descender = iodiil.agynaj(4);
                IEnumerator enumerator = heoixi.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        iodgnw chunk = (iodgnw)enumerator.Current;
                        if (chunk.ujasan())
                        {
                            descender = Math.Min(descender, chunk.mnfhhi);
                        }
                        else
                        {
                            iodgos font = chunk.mnfhhf;
                            descender = Math.Min(descender, font.rtjjgh.ysgrvr(iodiil.agynah(6), font.rtjjgk));
                        }
                    }
                }
                finally
                {
                    if (enumerator as IDisposable != null)
                    {
                        ((IDisposable)enumerator).Dispose();
                    }
                }
                return descender;
            }
        }

        /// <summary>
        /// Walks back from the last chunk to find the index of the last one with ujasaq(). If no
        /// chunk matches, the result is the first index that fails the loop bound.
        /// </summary>
        public int rocsra
        {
            get
            {
                int index = heoixi.Count - iodiil.agynah(0);
                while (index >= iodiil.agynah(1))
                {
                    if (((iodgnw)heoixi[index]).ujasaq())
                    {
                        break;
                    }
                    index -= iodiil.agynah(0);
                }
                return index;
            }
        }

        public float rocsrb
        {
            get
            {
                return heoixm;
            }
        }

        /// <summary>
        /// Only the nikyhb and frpals parts of the value are kept. rocsrd and rocsrb read them
        /// back.
        /// </summary>
        public iodggj rocsrc
        {
            set
            {
                heoixj = value.nikyhb;
                heoixm = value.frpals;
            }
        }

        public iodgfh rocsrd
        {
            get
            {
                return heoixj;
            }
        }

        /// <summary>
        /// When heoixk is set, the result depends on whether the alignment code equals agynah(9).
        /// When it is clear, the result is the fixed value iodiil.agynah(1) != 0.
        /// </summary>
        public bool rocsre
        {
            get
            {
                if (heoixk)
                {
                    return ((heoixe == iodiil.agynah(9)) ? 1 : 0) == iodiil.agynah(1);
                }
                return iodiil.agynah(1) != 0;
            }
        }

        public float rocsrf
        {
            get
            {
                return heoixl;
            }
        }

        public int rocsrg
        {
            get
            {
                return heoixi.Count;
            }
        }
    }
}
