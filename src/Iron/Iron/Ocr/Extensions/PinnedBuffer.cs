/*
 * Base for buffers that expose a native pointer, holding the element type given at construction
 * and a disposed flag. Dispose and the finalizer both go through Dispose(bool). That method calls
 * ReleaseManaged only when disposing is true, and it calls ReleaseUnmanaged on any pass that runs
 * while the flag is still unset.
 */
using System;

namespace Iron.Ocr.Extensions;

internal abstract class PinnedBuffer : IDisposable
{
	private bool disposed;

	private readonly ojvtwb elementType;

	public bool IsDisposed
	{
		get
		{
			return disposed;
		}
		protected set
		{
			disposed = value;
		}
	}

	public nint Pointer
	{
		get
		{
			// Reading Pointer after disposal throws ObjectDisposedException instead of calling
			// GetPointer on released state.
			ThrowIfDisposed();
			return GetPointer();
		}
	}

	public ojvtwb ElementType => elementType;

	public PinnedBuffer(ojvtwb elementType)
	{
		this.elementType = elementType;
	}

	protected void ThrowIfDisposed()
	{
		if (IsDisposed)
		{
			throw new ObjectDisposedException(GetType().Name);
		}
	}

	protected abstract nint GetPointer();

	public void Dispose()
	{
		Dispose(ojvtzi.wdvcwd(1) != 0);
		GC.SuppressFinalize(this);
	}

	protected void Dispose(bool disposing)
	{
		// The guard on IsDisposed keeps the release steps from running again once the flag below
		// has been set.
		if (!IsDisposed)
		{
			if (disposing)
			{
				ReleaseManaged();
			}
			ReleaseUnmanaged();
			IsDisposed = ojvtzi.wdvcwd(1) != 0;
		}
	}

	~PinnedBuffer()
	{
		Dispose(ojvtzi.wdvcwd(0) != 0);
	}

	protected virtual void ReleaseManaged()
	{
	}

	protected virtual void ReleaseUnmanaged()
	{
	}
}
