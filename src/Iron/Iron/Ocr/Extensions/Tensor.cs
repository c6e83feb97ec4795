/*
 * Wraps a native tensor handle and builds tensors from managed arrays, byte spans, raw pointers,
 * or just an element type and shape. A tensor built from managed memory keeps the PinnedBuffer
 * holding that memory and disposes it only after the native tensor is released. Every native call
 * first converts the TensorShape to its native form and releases that form in a finally block.
 * Shape, sizes, element type and the data pointer are read back from native code on each access.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal class Tensor : ojvtwn
{
	/// <summary>
	/// Set only when the tensor is built from managed memory. It stays null for tensors that wrap
	/// an existing handle, are created empty, or come from FromPointer.
	/// </summary>
	private PinnedBuffer buffer;

	public unsafe Tensor(ojvtwg.vdhsgb* handle, bool ownsHandle = true)
		: base((nint)handle, ownsHandle)
	{
	}

	public unsafe Tensor(PinnedBuffer data, TensorShape shape, bool ownsHandle = true)
		: base((nint)CreateFromBuffer(data, shape), ownsHandle)
	{
		// Keeping the buffer here ties its pin to the tensor's lifetime; yxcrur disposes it.
		buffer = data;
	}

	private unsafe static ojvtwg.vdhsgb* CreateFromBuffer(PinnedBuffer data, TensorShape shape)
	{
		ojvtwg.vdhsgb* tensor;
		ojvtwy nativeShape = shape.ToNativeShape();
		try
		{
			ojvtxb.woghvi(ojvtwu.qmxfky.xitovv(data.ElementType, nativeShape.hbjffx, (void*)data.Pointer, &tensor), null);
			return tensor;
		}
		finally
		{
			// Runs on both the success and failure paths, so the native shape form is released
			// even when the native call reports an error.
			nativeShape.lwcsay();
		}
	}

	public unsafe Tensor(ojvtwb elementType, TensorShape shape)
		: base((nint)CreateEmpty(elementType, shape), ojvtzi.wdvcwd(1) != 0)
	{
	}

	private unsafe static ojvtwg.vdhsgb* CreateEmpty(ojvtwb elementType, TensorShape shape)
	{
		ojvtwg.vdhsgb* tensor;
		ojvtwy nativeShape = shape.ToNativeShape();
		try
		{
			// Unlike CreateFromBuffer, no data pointer is passed, so no managed buffer backs this
			// tensor.
			ojvtxb.woghvi(ojvtwu.qmxfky.xitovw(elementType, nativeShape.hbjffx, &tensor), null);
			return tensor;
		}
		finally
		{
			nativeShape.lwcsay();
		}
	}

	public static Tensor FromArray<T>(T[] data, TensorShape shape) where T : unmanaged
	{
		// Only a shortfall is rejected; a longer array is accepted and its extra elements are
		// ignored. For example, a 5-element array against a shape whose ElementCount is 6 throws
		// ArgumentException.
		if (data.Length < shape.ElementCount)
		{
			throw new ArgumentException(string.Concat(string.Format(ojvtzh.wdvcvz(76278), shape.ElementCount), string.Format(ojvtzh.wdvcvz(79412), data.Length)));
		}
		return new Tensor(new PinnedArray<T>(data), shape, ojvtzi.wdvcwd(1) != 0);
	}

	public static Tensor FromBytes(byte[] data)
	{
		// No length check is needed here because the shape is derived from data.Length. The pinned
		// array goes through the buffer constructor, so the tensor disposes it.
		PinnedArray<byte> pinned = new PinnedArray<byte>(data);
		// Builds a rank-4 shape [1, length, 1, 1], one element per byte.
		long[] dimensions = new long[ojvtzi.wdvcwd(4)];
		dimensions[ojvtzi.wdvcwd(0)] = ojvtzi.wdvcwd(1);
		dimensions[ojvtzi.wdvcwd(1)] = data.Length;
		dimensions[2] = 1;
		dimensions[3] = 1;
		return new Tensor(pinned, new TensorShape(dimensions), ojvtzi.wdvcwd(1) != 0);
	}

	public unsafe static Tensor FromSpan(ReadOnlySpan<byte> data, TensorShape shape, ojvtwb elementType = ojvtwb.ptlvtn)
	{
		// Looks up a per-element byte divisor for the element type. Any type not listed throws
		// InvalidOperationException.
		double bytesPerElement = elementType switch
		{
			ojvtwb.lyibjo => ojvtzi.wdvcwg(11), 
			ojvtwb.lyibjn => ojvtzi.wdvcwg(40), 
			ojvtwb.ptlvtn => ojvtzi.wdvcwg(11), 
			ojvtwb.ptlvtq => ojvtzi.wdvcwg(4), 
			ojvtwb.ptlvtr => ojvtzi.wdvcwg(4), 
			ojvtwb.lyibjt => ojvtzi.wdvcwg(41), 
			ojvtwb.lyibjs => ojvtzi.wdvcwg(25), 
			ojvtwb.ptlvts => ojvtzi.wdvcwg(11), 
			ojvtwb.lyibju => ojvtzi.wdvcwg(4), 
			ojvtwb.lyibjp => ojvtzi.wdvcwg(40), 
			ojvtwb.lyibjq => ojvtzi.wdvcwg(41), 
			ojvtwb.lyibjr => ojvtzi.wdvcwg(42), 
			ojvtwb.lyibjm => ojvtzi.wdvcwg(25), 
			ojvtwb.ptlvtu => ojvtzi.wdvcwg(4), 
			ojvtwb.lyibjv => ojvtzi.wdvcwg(40), 
			ojvtwb.lyibjw => ojvtzi.wdvcwg(41), 
			_ => throw new InvalidOperationException(string.Format(ojvtzh.wdvcvz(79447), elementType)), 
		};
		// Divides the span length by the divisor as a double and compares the result with the
		// shape's element count. A span whose length is three times the divisor passes a shape
		// needing 3 elements but fails one needing 4.
		if ((double)data.Length / bytesPerElement < (double)shape.ElementCount)
		{
			throw new ArgumentException(string.Format(ojvtzh.wdvcvz(79511), shape.ElementCount) + string.Format(ojvtzh.wdvcvz(79552), (double)data.Length / bytesPerElement));
		}
		// The bytes are copied into a pinned array that the tensor owns, so its memory stays valid
		// until the tensor is disposed.
		PinnedArray<byte> pinned = new PinnedArray<byte>(data.ToArray());
		Tensor tensor = FromPointer(pinned.Pointer, shape, elementType);
		// Attaching the pinned copy after FromPointer makes the tensor dispose it; without this,
		// nothing would tie the copy's pin to the tensor's lifetime.
		tensor.buffer = pinned;
		return tensor;
	}

	/// <summary>
	/// No buffer is attached, so the tensor does nothing to keep the memory at data alive or
	/// pinned; that memory stays the caller's responsibility.
	/// </summary>
	public unsafe static Tensor FromPointer(nint data, TensorShape shape, ojvtwb elementType = ojvtwb.ptlvtn)
	{
		ojvtwg.vdhsgb* tensor;
		ojvtwy nativeShape = shape.ToNativeShape();
		try
		{
			ojvtxb.woghvi(ojvtwu.qmxfky.xitovv(elementType, nativeShape.hbjffx, (void*)data, &tensor), null);
			return new Tensor(tensor, ojvtzi.wdvcwd(1) != 0);
		}
		finally
		{
			nativeShape.lwcsay();
		}
	}

	public unsafe TensorShape Shape
	{
		get
		{
			mxqukg();
			ojvtwg.vdhsga nativeShape;
			try
			{
				// The native call fills nativeShape, and the finally block releases it with
				// ojvtwg.bcehar after the TensorShape has been constructed from it.
				ojvtxb.woghvi(ojvtwu.qmxfky.xitovy((ojvtwg.vdhsgb*)(void*)wqhlmg, &nativeShape), null);
				return new TensorShape(in nativeShape);
			}
			finally
			{
				ojvtwg.bcehar(&nativeShape);
			}
		}
		set
		{
			mxqukg();
			ojvtwy nativeShape = value.ToNativeShape();
			try
			{
				ojvtxb.woghvi(ojvtwu.qmxfky.xitovx((ojvtwg.vdhsgb*)(void*)wqhlmg, nativeShape.hbjffx), null);
			}
			finally
			{
				nativeShape.lwcsay();
			}
		}
	}

	public unsafe long ByteSize
	{
		get
		{
			mxqukg();
			nint size;
			// The native size comes back as nint and is widened to long.
			ojvtxb.woghvi(ojvtwu.qmxfky.xitowb((ojvtwg.vdhsgb*)(void*)wqhlmg, &size), null);
			return size;
		}
	}

	public unsafe long ElementCount
	{
		get
		{
			mxqukg();
			nint size;
			ojvtxb.woghvi(ojvtwu.qmxfky.xitowa((ojvtwg.vdhsgb*)(void*)wqhlmg, &size), null);
			return size;
		}
	}

	public unsafe ojvtwb ElementType
	{
		get
		{
			mxqukg();
			ojvtwb result;
			ojvtxb.woghvi(ojvtwu.qmxfky.xitovz((ojvtwg.vdhsgb*)(void*)wqhlmg, &result), null);
			return result;
		}
	}

	public unsafe nint GetDataPointer()
	{
		mxqukg();
		void* data;
		ojvtxb.woghvi(ojvtwu.qmxfky.xitowc((ojvtwg.vdhsgb*)(void*)wqhlmg, &data), null);
		return (nint)data;
	}

	public unsafe Span<T> GetData<T>() where T : unmanaged
	{
		// The span length is ByteSize divided by sizeof(T), truncated and cast to int; for
		// example, 24 bytes read as float gives 6 elements. The span points directly at the
		// tensor's data, with no copy.
		return new Span<T>((void*)GetDataPointer(), (int)(ByteSize / sizeof(T)));
	}

	protected override unsafe void yxcrur()
	{
		// The native tensor is released first, then the buffer it may point into is disposed and
		// cleared.
		ojvtwu.qmxfky.xitowd((ojvtwg.vdhsgb*)(void*)wqhlmg);
		if (buffer != null)
		{
			buffer.Dispose();
			buffer = null;
		}
	}
}
