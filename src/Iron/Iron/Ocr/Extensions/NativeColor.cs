/*
 * Holds an RGBA colour and copies it into unmanaged memory as a four-byte ColorStruct when a
 * pointer is requested, as an IMarshalableStruct. Every GetPointer call frees the block it
 * allocated before allocating a new one, so the object owns at most one block and earlier pointers
 * stop being valid. Dispose and the finalizer free the current block through DeletePointer.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions;

internal class NativeColor : IMarshalableStruct, IDisposable
{
	internal struct ColorStruct
	{
		internal byte Red;

		internal byte Green;

		internal byte Blue;

		internal byte Alpha;
	}

	private ColorStruct nativeStruct;

	private byte red;

	private byte green;

	private byte blue;

	private byte alpha;

	public byte Red
	{
		get
		{
			return red;
		}
		set
		{
			red = value;
		}
	}

	public byte Green
	{
		get
		{
			return green;
		}
		set
		{
			green = value;
		}
	}

	public byte Blue
	{
		get
		{
			return blue;
		}
		set
		{
			blue = value;
		}
	}

	public byte Alpha
	{
		get
		{
			return alpha;
		}
		set
		{
			alpha = value;
		}
	}

	private IntPtr allocatedPointer = IntPtr.Zero;

	/// <summary>
	/// Each conversion calls GetPointer, so each one allocates anew and invalidates the pointer
	/// from the previous conversion.
	/// </summary>
	public static implicit operator IntPtr(NativeColor settings)
	{
		return settings.GetPointer();
	}

	public NativeColor()
	{
		Red = (byte)ojvtzi.wdvcwd(0);
		Green = (byte)ojvtzi.wdvcwd(0);
		Blue = (byte)ojvtzi.wdvcwd(0);
		Alpha = (byte)ojvtzi.wdvcwd(112);
	}

	~NativeColor()
	{
		Dispose();
	}

	public void Dispose()
	{
		DeletePointer();
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The pointer argument is overwritten before use, so a passed value has no effect. The struct
	/// is built from the current properties, so changes after this call need a new call.
	/// </summary>
	public IntPtr GetPointer(IntPtr? pointer = null)
	{
		DeletePointer();
		ColorStruct obj = new ColorStruct
		{
			Red = Red,
			Green = Green,
			Blue = Blue,
			Alpha = Alpha
		};
		nativeStruct = obj;
		pointer = Marshal.AllocHGlobal(Marshal.SizeOf(nativeStruct));
		allocatedPointer = pointer.Value;
		Marshal.StructureToPtr(nativeStruct, pointer.Value, ojvtzi.wdvcwd(0) != 0);
		return pointer.Value;
	}

	public void DeletePointer()
	{
		if (allocatedPointer != IntPtr.Zero)
		{
			Marshal.FreeHGlobal(allocatedPointer);
		}
		// The field is reset even when nothing was allocated, so repeated Dispose or DeletePointer
		// calls never free the same block twice.
		allocatedPointer = IntPtr.Zero;
	}
}
