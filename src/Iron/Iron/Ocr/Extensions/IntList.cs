/*
 * Growable int list: storage starts at 16 entries and doubles when full, Add returns the index the
 * value went to, and ToArray copies exactly Count items into a new array.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal class IntList {
        private int[] items;
        private int count;

        public int Count => count;

        public int this[int index]
        {
            get
            {
                return items[index];
            }
        }

        public IntList()
        {
            items = new int[16];
        }

        public int Add(int value)
        {
            if (count == items.Length)
            {
                int[] array = new int[count * 2];
                Array.Copy(items, 0, array, 0, count);
                items = array;
            }
            items[count] = value;
            return count++;
        }

        public int[] ToArray()
        {
            int[] array = new int[count];
            Array.Copy(items, 0, array, 0, count);
            return array;
        }
    }
}
