/*
 * Keeps a fixed row of slots holding items of type iodgfe, each covering qphdki consecutive slots,
 * or iodggy, covering one, with a parallel flag array marking which slots are taken. yaxrea first
 * reserves every slot an item spans through yaxree and then stores the item in the first of them;
 * yaxrdz does the same at the running nextIndex. yaxreb shrinks both arrays by one slot and
 * shortens spans that crossed the removed slot. Visitors reach the row through ygnbej.
 */
using System;
using System.Collections;

namespace IronOcr.Extensions
{
    internal sealed class iodggt
        : iodgfu
    {
        public static int qvpcww;

        public static int qvpcwx;

        public static int qvpcwy;

        protected object[] cells;

        protected int count;

        protected int nextIndex;

        protected int tag;

        /// <summary>
        /// Runs parallel to cells: a slot covered by a multi-slot item is flagged here while its
        /// own cell stays null, since only the first slot holds the item.
        /// </summary>
        protected bool[] occupied;

        internal iodggt(int size)
        {
            cells = new object[size];
            occupied = new bool[size];
            count = size;
            nextIndex = 0;
        }

        /// <summary>
        /// Maps a slot's content to the kind codes set in the static constructor: null gives
        /// qvpcwx, iodgfe gives qvpcww, iodggy gives qvpcwy, and anything else gives -1.
        /// </summary>
        private int GetKindAt(int index)
        {
            if (cells[index] == null)
            {
                return qvpcwx;
            }
            if (cells[index] is iodgfe)
                return qvpcww;
            if (cells[index] is iodggy)
                return qvpcwy;
            return -1;
        }

        private int GetKind(object item)
        {
            if (item == null)
            {
                return qvpcwx;
            }
            if (item is iodgfe)
                return qvpcww;
            if (item is iodggy)
                return qvpcwy;
            return -1;
        }

        internal int yaxrdz(object item)
        {
            return yaxrea(item, nextIndex);
        }

        internal int yaxrea(object item, int index)
        {
            if (item == null)
            {
                throw new Exception(iodiio.agynar("", 61161));
            }
            if (index < 0 || index > count)
            {
                throw new Exception(iodiio.agynar("", 60748));
            }
            // Only the two item kinds are accepted; null was already rejected above.
            if (GetKind(item) != qvpcww && GetKind(item) != qvpcwy)
            {
                throw new ArgumentException(iodiio.agynar("", 61265));
            }
            // An iodgfe reserves qphdki slots, so one with span 3 placed at index 2 takes slots 2,
            // 3 and 4.
            int span = (item is iodgfe) ? ((iodgfe)item).qphdki : 1;
            // A failed reservation leaves the flags as they were and returns -1 rather than
            // throwing.
            if (!yaxree(index, span))
            {
                return -1;
            }
            cells[index] = item;
            // nextIndex moves by span - 1, so a one-slot item leaves it unchanged.
            this.nextIndex += span - 1;
            return index;
        }

        internal void yaxreb(int index)
        {
            if (index >= count || index < 0)
            {
                throw new Exception(string.Format(iodiio.agynar("", 63448), index));
            }
            // Example with count 5 and index 2: an item at slot 0 with span 4 reaches past slot 2
            // and drops to span 3, and cells 3 and 4 move down to 2 and 3.
            --count;
            bool[] newOccupied = new bool[count];
            object[] newCells = new iodgfe[count];
            int i;
            for (i = 0; i < index; ++i)
            {
                newOccupied[i] = occupied[i];
                newCells[i] = cells[i];
                if (newCells[i] != null && i + ((iodgfe)newCells[i]).qphdki > index)
                {
                    ((iodgfe)newCells[i]).qphdki = ((iodgfe)cells[i]).qphdki - 1;
                }
            }
            for (i = index; i < count; ++i)
            {
                newOccupied[i] = occupied[i + 1];
                newCells[i] = cells[i + 1];
            }
            // A removed item spanning more than one slot stays at index with its span reduced by
            // one, replacing the cell shifted in from the right.
            if (cells[index] != null && ((iodgfe)cells[index]).qphdki > 1)
            {
                newCells[index] = cells[index];
                ((iodgfe)newCells[index]).qphdki = ((iodgfe)newCells[index]).qphdki - 1;
            }
            occupied = newOccupied;
            cells = newCells;
        }

        internal bool yaxrec(int index)
        {
            return occupied[index];
        }

        internal bool yaxred(int index)
        {
            return yaxree(index, 1);
        }

        internal bool yaxree(int start, int span)
        {
            if (start < 0)
            {
                throw new Exception(iodiio.agynar("", 58396));
            }
            if (start + span > count)
            {
                throw new Exception(iodiio.agynar("", 58396));
            }
            // Flags are set one by one; on meeting a taken slot, those set in this call are
            // cleared again. For start 2, span 3 with slot 3 taken: slot 2 is flagged, slot 3 is
            // found taken, slot 2 is cleared and false is returned.
            for (int i = start; i < start + span; ++i)
            {
                if (occupied[i])
                {
                    for (int j = i - 1; j >= start; --j)
                    {
                        occupied[j] = false;
                    }
                    return false;
                }
                occupied[i] = true;
            }
            return true;
        }

        internal void yaxref(object item, int index)
        {
            if (occupied[index])
            {
                throw new ArgumentException(iodiio.agynar("", 57680));
            }
            cells[index] = item;
            // Storing null clears the cell but leaves its flag unset.
            if (item != null)
            {
                occupied[index] = true;
            }
        }

        public object yaxreg(int index)
        {
            if (index < 0 || index >= count)
            {
                throw new Exception(
                    string.Format(iodiio.agynar("", 57510), index, count)
                );
            }
            return cells[index];
        }

        public bool ydkvxm()
        {
            return true;
        }

        public bool yaxreh()
        {
            // Only cells are checked, not flags, so a row whose slots are merely covered by spans
            // still counts as empty.
            foreach (object cell in cells)
            {
                if (cell != null)
                {
                    return false;
                }
            }
            return true;
        }

        public bool ydkvxn()
        {
            return false;
        }

        /// <summary>
        /// An iodgfj thrown by the visitor is turned into a false result; other exceptions
        /// propagate.
        /// </summary>
        public bool ygnbej(iodgfv visitor)
        {
            try
            {
                return visitor.yjounj(this);
            }
            catch (iodgfj)
            {
                return false;
            }
        }

        public ArrayList yteanv
        {
            get
            {
                // A new empty list is returned on each read, so changes to it are not kept.
                return new ArrayList();
            }
        }

        public int tbmpmx
        {
            get
            {
                return count;
            }
        }

        public int tbmpmy
        {
            get
            {
                return tag;
            }

            set
            {
                tag = value;
            }
        }

        public int yteanw
        {
            get
            {
                return iodiil.agynah(90);
            }
        }

        /// <summary>
        /// Kind codes used by GetKind and GetKindAt: 1 for iodgfe, 0 for null, and a value from
        /// iodiil.agynah for iodggy.
        /// </summary>
        static iodggt()
        {
            qvpcww = 1;
            qvpcwx = 0;
            qvpcwy = iodiil.agynah(11);
        }
    }
}
