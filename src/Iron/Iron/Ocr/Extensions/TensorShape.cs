/*
 * Readonly struct over an array of long dimensions, passed to native code through ToNativeShape
 * and ToPartialShape. Equality and hashing follow the dimension values in order. ElementCount
 * folds all dimensions together by multiplication.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal readonly partial struct TensorShape : IEquatable<TensorShape>
{
	private readonly long[] dimensions;

	public int Rank => Dimensions.Length;

	public long[] Dimensions => dimensions;

	/// <summary>
	/// Any zero dimension makes the count zero, and the multiplication is carried out in long.
	/// </summary>
	public long ElementCount => Dimensions.Aggregate((long)ojvtzi.wdvcwd(1), (long product, long dimension) => product * dimension);

	public int this[int elementIndex]
	{
		get
		{
			// Each long dimension is cast to int, so values beyond int range are truncated. The
			// setter writes into the array shared by every copy of the struct, so all copies see
			// the change.
			return (int)Dimensions[elementIndex];
		}
		set
		{
			Dimensions[elementIndex] = value;
		}
	}

	public TensorShape(params long[] dimensions)
	{
		// The array is stored as given, not copied, so later changes the caller makes to it show
		// through this shape.
		this.dimensions = dimensions;
	}

	public bool Equals(TensorShape other)
	{
		// A default TensorShape has a null array, so equality, hashing, Rank and ElementCount
		// throw on it.
		return Dimensions.SequenceEqual(other.Dimensions);
	}

	public override bool Equals(object? obj)
	{
		bool result;
		if (obj is TensorShape)
		{
			TensorShape other = (TensorShape)obj;
			result = Equals(other);
		}
		else
		{
			result = false;
		}
		return result;
	}

	public static bool operator ==(TensorShape a, TensorShape b)
	{
		return a.Equals(b);
	}

	public static bool operator !=(TensorShape a, TensorShape b)
	{
		return (a.Equals(b) ? 1 : 0) == ojvtzi.wdvcwd(0);
	}

	public override int GetHashCode()
	{
		HashCode hashCode = default(HashCode);
		long[] array = Dimensions;
		// Adds every dimension in order, so shapes that are equal under SequenceEqual produce the
		// same hash.
		for (int i = ojvtzi.wdvcwd(0); i < array.Length; i += ojvtzi.wdvcwd(1))
		{
			long value = array[i];
			hashCode.Add(value);
		}
		return hashCode.ToHashCode();
	}

	public override string ToString()
	{
		return ojvtzh.wdvcvz(76176) + string.Join(ojvtzh.wdvcvz(76201), Dimensions) + ojvtzh.wdvcvz(76203);
	}

	public ojvtwy ToNativeShape()
	{
		return new ojvtwy(this);
	}

	public ojvtwz ToPartialShape()
	{
		return ojvtwz.btejoa(this);
	}
}
