/*
 * Wraps a native iterator handle and forwards Next, GetConfidence and GetText to methods of the
 * rdlfpy object. Each of those calls vdoncv first and returns a fixed fallback when the handle is
 * zero. Dispose hands a nonzero handle back through api.mynqqm.
 */
using System;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    internal sealed class ChoiceIterator : rdlfpg
    {
        /// <summary>
        /// HandleRef keeps this wrapper from being collected while a native call that takes it is
        /// still running.
        /// </summary>
        private readonly HandleRef handle;

        private rdlfpy api;

        internal ChoiceIterator(IntPtr handle, rdlfpy api)
        {
            this.api = api;
            this.handle = new HandleRef(this, handle);
        }

        public bool Next()
        {
            vdoncv();

            if (handle.Handle == IntPtr.Zero)
            {
                return rdlfrk.ifhtmb(1) != 0;
            }

            // The native result is compared as unsigned, so a negative value counts as a large
            // value rather than falling below the constant.
            return (uint) api.mynqqn(handle) > (uint) rdlfrk.ifhtmb(1);
        }

        public float GetConfidence()
        {
            vdoncv();

            if (handle.Handle == IntPtr.Zero)
            {
                return rdlfrk.ifhtmd(8);
            }

            return api.mynqqp(handle);
        }

        public string GetText()
        {
            vdoncv();

            if (handle.Handle == IntPtr.Zero)
            {
                return string.Empty;
            }

            return rdlfrf.ojpxbc(api, handle);
        }

        public override void Dispose(bool disposing)
        {
            if (handle.Handle != IntPtr.Zero)
            {
                api.mynqqm(handle);
            }
        }
    }
}
