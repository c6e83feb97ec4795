/*
 * Wraps Marshal.GetDelegateForFunctionPointer generically; casting through object lets TDelegate
 * be any type, so a wrong type fails only at runtime.
 */
namespace NativeLibraryLoader
{
	using System;
	using System.Runtime.InteropServices;

	internal static class MarshalHelper
	{
		public static TDelegate GetDelegateForFunctionPointer<TDelegate>(nint ptr)
		{
			return (TDelegate)(object)Marshal.GetDelegateForFunctionPointer(ptr, typeof(TDelegate));
		}
	}
}
