/*
 * Holds an RGBA colour and marshals it, as the private four-byte ColorSettingsStruct, into an
 * unmanaged block on demand. It behaves like NativeColor. GetPointer frees any block it allocated
 * before, builds the struct from the current properties and returns a fresh pointer, so older
 * pointers stop being valid. Dispose, the finalizer and DeletePointer release the single owned
 * block.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions;

internal class NativeColorSettings : IMarshalableStruct, IDisposable
{
	private struct ColorSettingsStruct
	{
		public byte Red;

		public byte Green;

		public byte Blue;

		public byte Alpha;
	}

	private ColorSettingsStruct nativeStruct;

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
	/// The conversion calls GetPointer, so each use as an IntPtr allocates anew and frees the block
	/// from the previous use.
	/// </summary>
	public static implicit operator IntPtr(NativeColorSettings settings)
	{
		return settings.GetPointer();
	}

	public NativeColorSettings()
	{
		Red = (byte)ojvtzi.wdvcwd(0);
		Green = (byte)ojvtzi.wdvcwd(0);
		Blue = (byte)ojvtzi.wdvcwd(0);
		Alpha = (byte)ojvtzi.wdvcwd(112);
	}

	~NativeColorSettings()
	{
		Dispose();
	}

	public void Dispose()
	{
		DeletePointer();
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The optional pointer argument is replaced by the new allocation, so whatever a caller passes
	/// is ignored.
	/// </summary>
	public IntPtr GetPointer(IntPtr? pointer = null)
	{
		DeletePointer();
		ColorSettingsStruct obj = new ColorSettingsStruct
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
		// Clearing the field unconditionally makes repeated Dispose or DeletePointer calls free
		// nothing twice.
		allocatedPointer = IntPtr.Zero;
	}
}
