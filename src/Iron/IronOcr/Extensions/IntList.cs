/*
 * Growable int list backed by an array that starts with 16 slots and doubles whenever Add finds it
 * full. Add returns the index it wrote, and ToArray copies out only the first count entries.
 */
using System;

namespace IronOcr.Extensions;

internal sealed class IntList
{
	private int[] items;

	private int count;

	public int Count => count;

	public int this[int index] => items[index];

	public IntList()
	{
		items = new int[16];
	}

	public int Add(int value)
	{
		if (count == items.Length)
		{
			int[] destinationArray = new int[count * 2];
			Array.Copy(items, 0, destinationArray, 0, count);
			items = destinationArray;
		}
		items[count] = value;
		// Returns the slot index and then advances count, so the first Add returns 0.
		return count++;
	}

	public int[] ToArray()
	{
		int[] array = new int[count];
		Array.Copy(items, 0, array, 0, count);
		return array;
	}

	internal static int MapCode(int code)
	{
		switch (code)
		{
		case 124:
			return -251;
		case 128:
			return -256;
		case 129:
			return -6;
		case 132:
			return -15;
		case 134:
			return -245;
		case 136:
			return -13;
		case 139:
			return -30;
		case 140:
			return -10;
		case 142:
			return -29;
		case 144:
			return -27;
		case 146:
			return -32;
		case 150:
			return -247;
		case 153:
			return -19;
		default:
			// Any code without a case maps to -1.
			return -1;
		}
	}
}
