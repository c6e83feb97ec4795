/*
 * Moves a list of floats and an on/off flag to and from the native oxyjaa structure. One
 * constructor copies both values from another oxyiyq. The other reads an oxyjaa at a native
 * address and copies its float buffer into a new managed array. GetPointer builds a fresh oxyjaa,
 * puts the floats in a newly allocated unmanaged buffer, and writes the struct either into memory
 * the caller supplies or into its own allocation. ciejdl later frees that float buffer through the
 * copy kept in marshaledSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;
namespace Iron.Ocr.Extensions
{
	internal class oxyjab : oxyiyq, IMarshalableStruct, IDisposable
	{
		/// <summary>
		/// Set when GetPointer wrote into memory the caller supplied, so the struct block belongs
		/// to that parent rather than to this object.
		/// </summary>
		private bool isChildPointer;
		/// <summary>
		/// The last struct written by GetPointer; ciejdl reads its buffer pointer to free the float
		/// array, so this copy must be kept until then.
		/// </summary>
		private oxyjaa marshaledSettings;
		/// <summary>
		/// The address GetPointer last wrote to, whether its own allocation or the parent's memory.
		/// </summary>
		private nint allocatedPointer = IntPtr.Zero;
		private readonly IReadOnlyList<float> values;
		private readonly bool enabled;
		public IReadOnlyList<float> vnnljg
		{
			get
			{
				return values;
			}
		}
		public bool vnnljh
		{
			get
			{
				return enabled;
			}
		}
		internal oxyjab(oxyiyq source)
		{
			values = source.vnnljg;
			enabled = source.vnnljh;
		}
		internal oxyjab(IDocumentId documentId, nint nativePointer)
		{
			oxyjaa nativeSettings = (oxyjaa)Marshal.PtrToStructure(nativePointer, typeof(oxyjaa));
			enabled = (uint)nativeSettings.hridbo > (uint)oxyjch.gvdrlk(0);
			// The array is filled only when the native count passes this check and a buffer
			// pointer exists; otherwise values becomes an empty list, so a null buffer with a
			// nonzero count yields no floats.
			if (nativeSettings.hridbn > (uint)oxyjch.gvdrlk(0) && nativeSettings.hridbp != IntPtr.Zero)
			{
				float[] array = new float[nativeSettings.hridbn];
				Marshal.Copy(nativeSettings.hridbp, array, oxyjch.gvdrlk(0), (int)nativeSettings.hridbn);
				values = array;
			}
			else
			{
				values = new List<float>();
			}
		}
		/// <summary>
		/// Each conversion calls GetPointer with no parent, so every conversion allocates a new
		/// struct block.
		/// </summary>
		public static implicit operator nint(oxyjab settings)
		{
			return settings.GetPointer();
		}
		public void Dispose()
		{
			DeletePointer();
		}
		public nint GetPointer(nint? parentPointer = null)
		{
			DeletePointer();
			int enabledFlag = (uint)(vnnljh ? 1 : 0) > (uint)oxyjch.gvdrlk(0) ? 1 : 0;
			oxyjaa nativeSettings = new oxyjaa
			{
				hridbq = oxyjch.gvdrlk(1),
				hridbo = enabledFlag,
				hridbn = (uint)vnnljg.Count
			};
			// ToArray copies the floats into the new unmanaged buffer, so later changes to values
			// do not reach memory already handed out.
			if (vnnljg.Count > oxyjch.gvdrlk(0))
			{
				nativeSettings.hridbp = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(float)) * vnnljg.Count);
				Marshal.Copy(vnnljg.ToArray(), oxyjch.gvdrlk(0), nativeSettings.hridbp, vnnljg.Count);
			}
			else
			{
				nativeSettings.hridbp = IntPtr.Zero;
			}
			marshaledSettings = nativeSettings;
			if (parentPointer.HasValue)
			{
				isChildPointer = true;
			}
			else
			{
				isChildPointer = false;
				parentPointer = Marshal.AllocHGlobal(Marshal.SizeOf(nativeSettings));
			}
			nint pointer = (allocatedPointer = parentPointer.Value);
			Marshal.StructureToPtr(nativeSettings, parentPointer.Value, oxyjch.gvdrlk(0) != 0);
			return pointer;
		}
		public void DeletePointer()
		{
		}
		internal void ciejdl()
		{
			// The buffer is freed only when hridbq is set, and GetPointer sets it from
			// oxyjch.gvdrlk(1); the pointer is then cleared so a second call does not free the
			// same memory again.
			if (marshaledSettings.hridbq != 0)
			{
				if (marshaledSettings.hridbp != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(marshaledSettings.hridbp);
				}
				marshaledSettings.hridbp = IntPtr.Zero;
			}
		}
		/// <summary>
		/// Returns a fixed result chosen by the input minus a constant offset; any input outside
		/// the listed cases takes the default branch.
		/// </summary>
		internal static int ciejdm(int value)
		{
			int selector = default(int);
			int input = value;
			selector = input;
			int result = default(int);
			switch (selector - unchecked(-(-704819933 ^ 704819940)))
			{
			case 0:
				result = unchecked(-61555073 - -61554305) >> 7;
				break;
			case 2:
				result = ~unchecked(-(-14));
				break;
			case 3:
				result = unchecked(-(-207177689) - 207177703);
				break;
			case 13:
				result = unchecked(-(~651236036 + 651236055)) >> 1;
				break;
			case 6:
				result = unchecked(-(-(-562224703))) ^ 562224708;
				break;
			case 10:
				result = ~unchecked(-(212796596)) ^ -212796619;
				break;
			case 5:
				result = (unchecked(-(356673437)) ^ 356673383) >> 1;
				break;
			case 12:
				result = unchecked(-1295556145 + 408434737 >> 6 << 5) + 443560701;
				break;
			case 4:
				result = unchecked(355476513 + 266213278 - 647786627 << 4) + 417549251;
				break;
			case 9:
				result = unchecked((-747083317 ^ -181024844) - 642625278);
				break;
			default:
				result = unchecked((-159293942 + 412290203 << 1) + -712586461) ^ 206593938;
				break;
			}
			return result;
		}
	}
}
