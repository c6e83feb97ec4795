/*
 * Pins a managed array of an unmanaged element type so native code can address it, and reports the
 * array's address as the buffer pointer. The element type is resolved from T before pinning.
 * Disposal drops the array reference and frees the pin.
 */
using System;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions;

internal class PinnedArray<T> : PinnedBuffer where T : unmanaged
{
	private T[] array;

	private readonly GCHandle handle;

	public PinnedArray(T[] data)
		: base(ResolveElementType())
	{
		array = data;
		// A pinned handle stops the garbage collector from moving the array, which keeps the
		// address returned by GetPointer fixed until the handle is freed.
		handle = GCHandle.Alloc(data, GCHandleType.Pinned);
	}

	private static ojvtwb ResolveElementType()
	{
		Type typeFromHandle = typeof(T);
		ojvtwb result;
		// Maps the CLR type code of T to an ojvtwb value. Only the ten listed type codes are
		// accepted; any other, such as UInt32 or Decimal, throws.
		switch (Type.GetTypeCode(typeFromHandle))
		{
		case TypeCode.Int32:
			result = (ojvtwb)ojvtzi.wdvcwd(1121);
			break;
		case TypeCode.Byte:
			result = (ojvtwb)ojvtzi.wdvcwd(9);
			break;
		case TypeCode.Single:
			result = (ojvtwb)ojvtzi.wdvcwd(68);
			break;
		case TypeCode.Int64:
			result = (ojvtwb)ojvtzi.wdvcwd(20);
			break;
		case TypeCode.Double:
			result = (ojvtwb)ojvtzi.wdvcwd(36);
			break;
		case TypeCode.Int16:
			result = (ojvtwb)ojvtzi.wdvcwd(22);
			break;
		case TypeCode.Char:
			result = (ojvtwb)ojvtzi.wdvcwd(114);
			break;
		case TypeCode.SByte:
			result = (ojvtwb)ojvtzi.wdvcwd(116);
			break;
		case TypeCode.Boolean:
			result = (ojvtwb)ojvtzi.wdvcwd(14);
			break;
		case TypeCode.UInt16:
			result = (ojvtwb)ojvtzi.wdvcwd(8);
			break;
		default:
			throw new NotSupportedException(ojvtzh.wdvcvz(79599) + typeFromHandle.Name + ojvtzh.wdvcvz(79641));
		}
		return result;
	}

	protected override nint GetPointer()
	{
		GCHandle gCHandle = handle;
		return gCHandle.AddrOfPinnedObject();
	}

	protected override void ReleaseManaged()
	{
		array = null;
	}

	protected override void ReleaseUnmanaged()
	{
		GCHandle gCHandle = handle;
		// The pin is freed only when the handle reports that it is allocated.
		if (gCHandle.IsAllocated)
		{
			gCHandle = handle;
			gCHandle.Free();
		}
	}

	public override string ToString()
	{
		string text = ojvtzh.wdvcvz(79651);
		GCHandle gCHandle = handle;
		return text + gCHandle.IsAllocated + ojvtzh.wdvcvz(79695);
	}
}
