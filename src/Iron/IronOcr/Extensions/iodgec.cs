/*
 * Walks an ArrayList with a cursor in both directions and can remove the element most recently
 * returned. The cursor sits between elements, and removal is allowed only once after each step.
 */
using System;
using System.Collections;

namespace IronOcr.Extensions
{
    internal sealed class iodgec
    {
        private readonly ArrayList list;

        private int cursor;

        /// <summary>
        /// Index of the element returned by the last step, or -1 when there is nothing to remove.
        /// </summary>
        private int lastReturned = -1;

        public iodgec(ArrayList list)
        {
            this.list = list;
        }

        public bool wgxnwu()
        {
            return cursor != list.Count;
        }

        public object wgxnwv()
        {
            object result = list[cursor];
            lastReturned = cursor++;
            return result;
        }

        public object wgxnww()
        {
            // Steps back, so the element just returned is the next one a forward step would return
            // again.
            int index = cursor - 1;
            object result = list[index];
            lastReturned = (cursor = index);
            return result;
        }

        public void wgxnwx()
        {
            if (lastReturned == -1)
            {
                throw new InvalidOperationException();
            }
            list.RemoveAt(lastReturned);
            // After a forward step the removed element lies before the cursor, so the cursor moves
            // back to keep its place. For example, with [a,b,c], one forward step returns a;
            // removing it leaves [b,c] with the cursor at 0.
            if (lastReturned < cursor)
            {
                cursor--;
            }

            lastReturned = -1;
        }
    }
}
