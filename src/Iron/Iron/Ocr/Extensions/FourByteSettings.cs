/*
 * Holds four byte settings in managed fields and copies them on request into unmanaged memory laid
 * out as NativeFourBytes. GetPointer, or the implicit conversion to nint, allocates and fills a
 * block and keeps only the latest pointer, which DeletePointer, Dispose or the finalizer frees.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions;

internal class FourByteSettings : IMarshalableStruct, IDisposable
{
	internal struct NativeFourBytes
	{
		internal byte First;

		internal byte Second;

		internal byte Third;

		internal byte Fourth;
	}

	private NativeFourBytes nativeValue;

	private nint pointer = IntPtr.Zero;

	private byte first;

	private byte second;

	private byte third;

	private byte fourth;

	public byte First
	{
		get
		{
			return first;
		}
		set
		{
			first = value;
		}
	}

	public byte Second
	{
		get
		{
			return second;
		}
		set
		{
			second = value;
		}
	}

	public byte Third
	{
		get
		{
			return third;
		}
		set
		{
			third = value;
		}
	}

	public byte Fourth
	{
		get
		{
			return fourth;
		}
		set
		{
			fourth = value;
		}
	}

	public FourByteSettings()
	{
		First = (byte)ueuctc.gpdtll(0);
		Second = (byte)ueuctc.gpdtll(0);
		Third = (byte)ueuctc.gpdtll(0);
		Fourth = (byte)ueuctc.gpdtll(116);
	}

	~FourByteSettings()
	{
		Dispose();
	}

	public void Dispose()
	{
		DeletePointer();
		GC.SuppressFinalize(this);
	}

	public nint GetPointer(nint? target = null)
	{
		// Freeing first means each call invalidates any pointer returned earlier.
		DeletePointer();
		nativeValue = new NativeFourBytes
		{
			First = First,
			Second = Second,
			Third = Third,
			Fourth = Fourth
		};
		target = Marshal.AllocHGlobal(Marshal.SizeOf(nativeValue));
		pointer = target.Value;
		// The third argument says whether to release old contents at the target first.
		Marshal.StructureToPtr(nativeValue, target.Value, ueuctc.gpdtll(0) != 0);
		return target.Value;
	}

	public void DeletePointer()
	{
		if (pointer != IntPtr.Zero)
		{
			Marshal.FreeHGlobal(pointer);
		}
		// Resetting to zero keeps later Dispose or finalizer calls from freeing the block twice.
		pointer = IntPtr.Zero;
	}

	/// <summary>
	/// Every conversion allocates a fresh block and frees the previous one.
	/// </summary>
	public static implicit operator nint(FourByteSettings settings)
	{
		return settings.GetPointer();
	}
}
