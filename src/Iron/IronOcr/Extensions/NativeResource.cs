/*
 * Base class for wrappers of native resources. Subclasses supply Dispose(bool) and call
 * ThrowIfDisposed before use, which throws ObjectDisposedException once IsDisposed is set. The
 * finalizer also runs Dispose(bool).
 */
using System;
using System.Diagnostics;

namespace IronOcr.Extensions
{
	internal abstract partial class NativeResource : IDisposable
	{
		public bool IsDisposed { get; private set; }
		public event EventHandler<EventArgs> Disposed;
		protected abstract void Dispose(bool disposing);
		protected NativeResource()
		{
			this.IsDisposed = (ugszaq.ydkbom(2) != 0);
		}
		protected virtual void ThrowIfDisposed()
		{
			if (this.IsDisposed)
			{
				throw new ObjectDisposedException(base.ToString());
			}
		}
		~NativeResource()
		{
			Dispose(ugszaq.ydkbom(2) != 0);
		}
		private static readonly TraceSource traceSource = new TraceSource(ugszat.ydkbow("", 60401));
	}
}
