using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Provides convenient helpers to minimize duplicate code.
    /// </summary>
    internal static class HelperExtensions
    {
        /// <summary>
        /// Converts an unmanaged function pointer to a delegate of the specified type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ptr"></param>
        /// <returns></returns>
        public static T GetDelegate<T>(IntPtr ptr)
        {
            return (T)(object)Marshal.GetDelegateForFunctionPointer(ptr, typeof(T));
        }
    }
}
