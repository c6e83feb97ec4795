/*
 * Declares the native call signatures and the native memory layouts for the xjirtk facade. Every
 * delegate uses the Cdecl convention. Calls that produce a value return an xjirth and write their
 * output through a pointer parameter, so the caller passes the address of a local. Handle types
 * flow from one call to the next: an itsoef yields an itsoei, an itsoei yields an itsoej, and an
 * itsoem takes an itsoen shape to produce an itsoeo. Each handle type has a void release call that
 * takes only that handle.
 */
using System.Runtime.InteropServices;
using IronOcr;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// This is a DLL import facade.
    /// </summary>
    internal unsafe partial class xjirtk
    	{
    		/// <summary>
    		/// Takes the source by pointer and writes the new itsoei handle into *result, which is
    		/// only meaningful after the returned xjirth has been checked.
    		/// </summary>
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsoch(itsoef* source, itsoei** result);
    	
    		/// <summary>
    		/// Same output as itsoch, but the item is chosen by an nint index, while itsocj chooses
    		/// it by a byte pointer.
    		/// </summary>
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsoci(itsoef* source, nint index, itsoei** result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocj(itsoef* source, byte* name, itsoei** result);
    	
    		/// <summary>
    		/// Returns nothing, so a failed release cannot be reported; it takes the same itsoei
    		/// type that itsoch, itsoci and itsocj produce.
    		/// </summary>
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate void itsock(itsoei* handle);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocl(itsoei* source, itsoej** result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate void itsocm(itsoej* handle);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocn(itsoej* target, xjirtf value);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsoco(itsoeg* source, itsoek** result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate void itsocp(itsoek* handle);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocq(itsoek* source, itsoea* result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocr(itsoef* source, itsoeb** result);
    	
    		/// <summary>
    		/// Has no MarshalAs attribute, so default delegate marshaling treats the native return
    		/// as a 4-byte Win32 BOOL; the itsodv argument is passed by value as two longs.
    		/// </summary>
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate bool itsocs(itsodv value);
    	
    		/// <summary>
    		/// itsoct through itsodd share these five parameters and differ only in having zero to
    		/// ten trailing nint arguments (itsocu has one, itsodd has ten). A delegate has a fixed
    		/// parameter list, so each arity needs its own type, and nothing here checks the count
    		/// parameter against how many trailing arguments are passed.
    		/// </summary>
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsoct(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocu(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocv(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1, nint arg2);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocw(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1, nint arg2, nint arg3);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocx(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1, nint arg2, nint arg3, nint arg4);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocy(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsocz(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsoda(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodb(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodc(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodd(itsoem* target, xjirtf type, itsoen shape, nint count, itsoeo** result, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10);
    	
    		/// <summary>
    		/// Fills an itsoen from a long count and a long pointer; the itsoen is written through
    		/// the pointer, not returned as a handle, and itsodf later releases it.
    		/// </summary>
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsode(long count, long* dimensions, itsoen* result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate void itsodf(itsoen* handle);
    	
    		/// <summary>
    		/// Same as itsodh but with an extra void* data pointer, so a tensor-like itsoeo can be
    		/// created over existing memory or allocated from type and shape alone.
    		/// </summary>
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodg(xjirtf type, itsoen shape, void* data, itsoeo** result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodh(xjirtf type, itsoen shape, itsoeo** result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodi(itsoeo* target, itsoen shape);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodj(itsoeo* source, itsoen* result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodk(itsoeo* source, xjirtf* result);
    	
    		/// <summary>
    		/// itsodl and itsodm have identical signatures and stay separate types only so each
    		/// native entry gets its own delegate.
    		/// </summary>
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodl(itsoeo* source, nint* result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodm(itsoeo* source, nint* result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate xjirth itsodn(itsoeo* source, void** result);
    	
    		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    		private delegate void itsodo(itsoeo* handle);
    	
    		/// <summary>
    		/// C# structs default to sequential layout, so field order and types here define the
    		/// native memory image; reordering or inserting a field shifts every later offset. The
    		/// byte* fields are raw pointers, so copying a struct copies the addresses and not the
    		/// bytes they point to.
    		/// </summary>
    		public struct itsodr
    			{
    				public byte* gtystx;
    				public byte* gtysty;
    			}
    	
    		public struct itsods
    			{
    				public byte* avyeye;
    				public itsodr avyeyf;
    			}
    	
    		/// <summary>
    		/// Like itsodu and itsodz, it pairs an element pointer with an nint in the second
    		/// field.
    		/// </summary>
    		public struct itsodt
    			{
    				public itsods* aoixhc;
    				public nint aoixhd;
    			}
    	
    		public struct itsodu
    			{
    				public byte** eulcer;
    				public nint eulces;
    			}
    	
    		public struct itsodv
    			{
    				public long uvjdsv;
    				public long uvjdsw;
    			}
    	
    		public struct itsodx
    			{
    				/// <summary>
    				/// A managed-convention function pointer stored next to a void*, so the struct
    				/// is blittable and two pointers wide.
    				/// </summary>
    				public delegate*<void*, void> baomtw;
    				public void* baomtx;
    			}
    	
    		public struct itsody
    			{
    				public xjirtg pbmqrg;
    				public long   pbmqrh;
    				public long   pbmqri;
    				public byte*  pbmqrj;
    				public byte*  pbmqrk;
    				public byte*  pbmqrl;
    			}
    	
    		public struct itsodz
    			{
    				public itsody* vdstnh;
    				public nint vdstni;
    			}
    	
    		public struct itsoee
    			{
    				/// <summary>
    				/// Embeds an itsodv by value (16 bytes) followed by a pointer to another
    				/// itsodv.
    				/// </summary>
    				public itsodv oagvoh;
    				public itsodv* oagvoi;
    			}
    	
    		/// <summary>
    		/// This is the value itsode fills and the shape that itsoct through itsodd, itsodg,
    		/// itsodh and itsodi take by value.
    		/// </summary>
    		public struct itsoen
    			{
    				public long lxxcez;
    				public long* lxxcfa;
    			}
    	}
}
