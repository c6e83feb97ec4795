/*
 * Growable char array that hands out runs of slots: Reserve returns the current length as the
 * start index of the run and enlarges the backing array when needed. The indexer and Buffer give
 * direct access to that same array, and Reset, Clone and TrimToSize act on the length and array
 * that Reserve maintains.
 */
using System;

namespace IronOcr.Extensions
{
	internal sealed class CharBuffer : ICloneable
	{
        private static readonly int DefaultGrowth = iodiil.agynah(64);
		private char[] buffer;

		private readonly int growth;

		private int length;

		public CharBuffer()
            : this(DefaultGrowth)
		{
		}

		public CharBuffer(int initialGrowth)
		{
			// A growth value that fails this check falls back to DefaultGrowth, which then sets
			// the step for later resizes.
			if (initialGrowth > iodiil.agynah(1))
			{
				growth = initialGrowth;
				buffer = new char[growth];
				length = iodiil.agynah(1);
			}
			else
			{
				growth = DefaultGrowth;
				buffer = new char[growth];
				length = iodiil.agynah(1);
			}
		}

		public CharBuffer(char[] content)
		{
			growth = DefaultGrowth;
			// The caller's array becomes the backing store itself, so writes through the indexer
			// show up in it until a resize replaces the array.
			buffer = content;
			length = content.Length;
		}

		public CharBuffer(char[] content, int initialGrowth)
		{
			if (initialGrowth > iodiil.agynah(1))
			{
				growth = initialGrowth;
				buffer = content;
				length = content.Length;
			}
			else
			{
				growth = DefaultGrowth;
				buffer = content;
				length = content.Length;
			}
		}

		public char this[int index]
		{
			get
			{
				return buffer[index];
			}
			set
			{
				buffer[index] = value;
			}
		}

		public int Reserve(int count)
		{
			int result = length;
			int num = buffer.Length;
			// Example: capacity 10, length 8, count 2 gives 10 >= 10, so the array grows by
			// Max(growth, 2) and 8 is returned.
			if (length + count >= num)
			{
				char[] array = new char[num + Math.Max(growth, count)];
				Array.Copy(buffer, iodiil.agynah(1), array, iodiil.agynah(1), num);
				buffer = array;
			}
			length += count;
			return result;
		}

		public void Reset()
		{
			length = iodiil.agynah(1);
		}

		public object Clone()
		{
			return new CharBuffer((char[])buffer.Clone(), growth)
			{
				length = length
			};
		}

		public void TrimToSize()
		{
			if (length < buffer.Length)
			{
				char[] array = new char[length];
				Array.Copy(buffer, iodiil.agynah(1), array, iodiil.agynah(1), length);
				buffer = array;
			}
		}

		public char[] Buffer
		{
			get
			{
				return buffer;
			}
		}

		public int Capacity
		{
			get
			{
				return buffer.Length;
			}
		}

		public int Length
		{
			get
			{
				return length;
			}
		}
	}
}
