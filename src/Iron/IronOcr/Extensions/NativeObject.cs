/*
 * Wraps a native handle together with the API object used to query and release it. Each reader
 * first throws if the wrapper is disposed. It then returns a fallback when the handle is zero and
 * otherwise asks the API.
 */
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
    internal sealed class NativeObject : NativeResource
    {
        public bool Check()
        {
            ThrowIfDisposed();
            if (handle.Handle == IntPtr.Zero)
            {
                return ugszaq.ydkbom(2) != 0;
            }
            // Both sides are compared as unsigned integers, so a negative result from the API
            // counts as larger.
            return (uint)api.yymdsf(handle) > (uint)ugszaq.ydkbom(2);
        }
        public float GetValue()
        {
            ThrowIfDisposed();
            if (handle.Handle == IntPtr.Zero)
            {
                return ugszaq.ydkboo(4);
            }
            return api.yymdsh(handle);
        }
        public string GetText()
        {
            ThrowIfDisposed();
            if (handle.Handle == IntPtr.Zero)
            {
                return string.Empty;
            }
            // Turning the handle's text into a string is left to a helper that receives both the
            // API and the handle.
            return ugsxcv.auuojq(api, handle);
        }
        protected override void Dispose(bool disposing)
        {
            // A zero handle is never passed to the API for release.
            if (handle.Handle != IntPtr.Zero)
            {
                api.yymdse(handle);
            }
        }
        private readonly HandleRef handle;
        private ugsxbn api;
        internal NativeObject(IntPtr nativeHandle, ugsxbn nativeApi)
        {
            this.api = nativeApi;
            // HandleRef keeps this wrapper reachable while a native call that uses the handle is
            // running.
            this.handle = new HandleRef(this, nativeHandle);
        }
    }
}
