/*
 * Carries one text character between managed code and the Pdfium native layer, in both directions.
 * NativeCharacter is the record the two sides exchange, and TextCharacter holds the same values as
 * properties. The native-pointer constructor reads a record and releases it when the native side
 * allocated it. GetPointer writes the properties into unmanaged memory and records what it
 * allocated, so DeletePointer or Dispose can free it later. Each GetPointer call first releases
 * the buffers from the previous call.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Marshalled with the default sequential layout of a C# struct, so the field order here is the
/// native record's layout; reordering or inserting fields shifts every offset.
/// </summary>
internal struct NativeCharacter
{
	internal uint objNum;

	internal int contentsLength;

	/// <summary>
	/// Points to a wide string whose length travels in contentsLength; who frees it depends on
	/// managedAllocation.
	/// </summary>
	internal IntPtr contents;

	internal double left;

	internal double right;

	internal double top;

	internal double bottom;

	internal double looseLeft;

	internal double looseRight;

	internal double looseTop;

	internal double looseBottom;

	internal double angle;

	/// <summary>
	/// Nonzero marks a record built on the managed side, whose buffers DeletePointer frees with
	/// FreeHGlobal. Zero marks one the native side allocated, which the pointer constructor hands
	/// back through FreeStruct.
	/// </summary>
	internal int managedAllocation;

	/// <summary>
	/// Runs only for new NativeCharacter(); default(NativeCharacter), as used in GetPointer, leaves
	/// every field zero instead.
	/// </summary>
	public NativeCharacter()
	{
		looseLeft = 1.0;
		looseRight = 1.0;
		looseTop = 1.0;
		looseBottom = 1.0;
		angle = 1.0;
		objNum = 0u;
		contentsLength = 0;
		contents = IntPtr.Zero;
		left = 1.0;
		right = 1.0;
		top = 1.0;
		bottom = 1.0;
		managedAllocation = 1;
	}
}
/// <summary>
/// Managed copy of one character, with at most one unmanaged copy alive per instance, tracked by
/// pointer and nativeData.
/// </summary>
internal class TextCharacter : EvtaLiaware.IDocumentCharacter, EvtaLiaware.IDocumentObject, IMarshalableStruct, IDisposable
{
	/// <summary>
	/// True when the struct block belongs to the caller of GetPointer, so DeletePointer frees only
	/// the contents string and never that block.
	/// </summary>
	private bool usesReservedPointer;

	private nint pointer = IntPtr.Zero;

	private NativeCharacter nativeData;

	private EvtaLiaware.IPdfDocumentId pdfDocumentId;

	private uint objNum;

	private double left;

	private double right;

	private double top;

	private double bottom;

	private double looseLeft;

	private double looseRight;

	private double looseTop;

	private double looseBottom;

	private double angle;

	private string contents;

	private uint pageIndex;

	/// <summary>
	/// Each conversion calls GetPointer, which frees the buffers behind any earlier converted
	/// pointer and allocates new ones.
	/// </summary>
	public static implicit operator nint(TextCharacter settings)
	{
		return settings.GetPointer();
	}

	public EvtaLiaware.IPdfDocumentId PdfDocumentId
	{
		get
		{
			return pdfDocumentId;
		}
		set
		{
			pdfDocumentId = value;
		}
	}

	public uint ObjNum
	{
		get
		{
			return objNum;
		}
		set
		{
			objNum = value;
		}
	}

	public double Left
	{
		get
		{
			return left;
		}
		set
		{
			left = value;
		}
	}

	public double Right
	{
		get
		{
			return right;
		}
		set
		{
			right = value;
		}
	}

	public double Top
	{
		get
		{
			return top;
		}
		set
		{
			top = value;
		}
	}

	public double Bottom
	{
		get
		{
			return bottom;
		}
		set
		{
			bottom = value;
		}
	}

	public double LooseLeft
	{
		get
		{
			return looseLeft;
		}
		set
		{
			looseLeft = value;
		}
	}

	public double LooseRight
	{
		get
		{
			return looseRight;
		}
		set
		{
			looseRight = value;
		}
	}

	public double LooseTop
	{
		get
		{
			return looseTop;
		}
		set
		{
			looseTop = value;
		}
	}

	public double LooseBottom
	{
		get
		{
			return looseBottom;
		}
		set
		{
			looseBottom = value;
		}
	}

	public double Angle
	{
		get
		{
			return angle;
		}
		set
		{
			angle = value;
		}
	}

	public string Contents
	{
		get
		{
			return contents;
		}
		set
		{
			contents = value;
		}
	}

	public uint PageIndex
	{
		get
		{
			return pageIndex;
		}
		set
		{
			pageIndex = value;
		}
	}

	/// <summary>
	/// Copies every value from another character except PageIndex, which stays 0.
	/// </summary>
	internal TextCharacter(EvtaLiaware.IDocumentCharacter source)
	{
		PdfDocumentId = source.PdfDocumentId;
		ObjNum = source.ObjNum;
		Bottom = source.Bottom;
		Left = source.Left;
		Right = source.Right;
		Top = source.Top;
		LooseLeft = source.LooseLeft;
		LooseRight = source.LooseRight;
		LooseTop = source.LooseTop;
		LooseBottom = source.LooseBottom;
		Angle = source.Angle;
		Contents = source.Contents;
	}

	internal TextCharacter()
	{
	}

	/// <summary>
	/// The string is copied into a managed string before the record may be freed, so nothing here
	/// reads native memory afterwards.
	/// </summary>
	public TextCharacter(EvtaLiaware.IPdfDocumentId documentId, IntPtr nativePointer)
	{
		NativeCharacter structure = Marshal.PtrToStructure<NativeCharacter>(nativePointer);
		Left = structure.left;
		Right = structure.right;
		Top = structure.top;
		Bottom = structure.bottom;
		LooseLeft = structure.looseLeft;
		LooseRight = structure.looseRight;
		LooseTop = structure.looseTop;
		LooseBottom = structure.looseBottom;
		Angle = structure.angle;
		Contents = StringMarshaler.PointerToString(structure.contents, structure.contentsLength);
		ObjNum = structure.objNum;
		PdfDocumentId = documentId;
		// A zero flag means native allocation, so the record goes back to Pdfium; records built by
		// GetPointer carry 1 and stay with their owner.
		if (structure.managedAllocation == 0)
		{
			PdfiumInterop.FreeStruct(out nativePointer);
		}
	}

	public void Dispose()
	{
		DeletePointer();
	}

	/// <summary>
	/// Can run repeatedly: after the first call pointer is zero and both frees are skipped.
	/// </summary>
	public void DeletePointer()
	{
		// Nothing is freed for records the native side owns (flag 0), or when no pointer was
		// handed out.
		if (pointer != IntPtr.Zero && nativeData.managedAllocation != 0)
		{
			if (nativeData.contents != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeData.contents);
			}
			if (!usesReservedPointer)
			{
				Marshal.FreeHGlobal(pointer);
			}
		}
		// Reset even when nothing was freed, so a later call cannot free the same buffers twice.
		pointer = IntPtr.Zero;
		nativeData.contents = IntPtr.Zero;
		usesReservedPointer = false;
	}

	public override int GetHashCode()
	{
		int num = 1;
		return num;
	}

	/// <summary>
	/// Pass dstReserved to write into caller-owned memory of at least
	/// Marshal.SizeOf(NativeCharacter) bytes; otherwise a new HGlobal block is allocated. Either
	/// way, the returned pointer stays valid only until the next GetPointer, DeletePointer or
	/// Dispose on this instance.
	/// </summary>
	public IntPtr GetPointer(IntPtr? dstReserved = null)
	{
		DeletePointer();
		NativeCharacter structure = default(NativeCharacter);
		structure.left = Left;
		structure.right = Right;
		structure.bottom = Bottom;
		structure.top = Top;
		structure.looseLeft = LooseLeft;
		structure.looseRight = LooseRight;
		structure.looseBottom = LooseBottom;
		structure.looseTop = LooseTop;
		structure.angle = Angle;
		structure.objNum = ObjNum;
		structure.contents = StringMarshaler.StringToWidePointer(Contents, out structure.contentsLength);
		// Marks the buffers as managed, so DeletePointer frees the contents and, unless the block
		// is reserved, the block too.
		structure.managedAllocation = 1;
		nativeData = structure;
		usesReservedPointer = dstReserved.HasValue;
		if (!dstReserved.HasValue)
		{
			dstReserved = Marshal.AllocHGlobal(Marshal.SizeOf(structure));
		}
		pointer = dstReserved.Value;
		// fDeleteOld is false, so whatever the target memory held before is overwritten without
		// being released.
		Marshal.StructureToPtr(structure, dstReserved.Value, false);
		return dstReserved.Value;
	}
}
