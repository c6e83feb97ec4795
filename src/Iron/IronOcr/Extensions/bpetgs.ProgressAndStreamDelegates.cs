/*
 * Declares private delegate types that native code can call back through, each marked cdecl so
 * caller and callee agree on who cleans the stack.
 */
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
	internal sealed partial class bpetgs : IDisposable, bpettw<byte>, bpetts, IEquatable<bpettw<byte>>, IComparable<bpettw<byte>>, bpetgp
	{
		/// <summary>
		/// The bool return is marshalled by default as a four-byte native BOOL, not a one-byte
		/// value.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate bool NativeBoolHandler(nint handle, long offset, ulong value, nint context);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int NativeIntHandler(nint handle, nuint size, nint context);

		/// <summary>
		/// Here the handle comes after the offset, unlike in the other handlers.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate long NativeInt64Handler(long offset, nint handle, nint context);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate long NativeInt64QueryHandler(nint handle);
	}
}
