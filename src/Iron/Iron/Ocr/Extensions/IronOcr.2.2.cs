/*
 * Wraps native handles in managed types: read-only item lists whose members are abstract, element
 * lists whose indexers fetch each element through a native call, a tensor, and an abstract owner
 * of native memory that follows the dispose pattern. A tensor can be built from an existing
 * handle, from a NativeMemoryOwner plus a shape, or from an allocator plus a shape. A tensor built
 * over an owner keeps that owner and disposes it after releasing its own handle. Each converted
 * shape gets its uffdky call in a finally block, so the call still happens when the native call
 * throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions;

internal abstract class NativeItemList : IReadOnlyList<pdckkh>
{
    private readonly nint handle;

    public abstract pdckkh this[string name] { get; }

    public abstract pdckkh this[int index] { get; }

    public abstract pdckkh DefaultItem { get; }

    public abstract int Count { get; }

    internal IntPtr Handle => handle;

    internal NativeItemList(IntPtr handle)
    {
        this.handle = handle;
    }

    public IEnumerator<pdckkh> GetEnumerator()
    {
        // Count is read again on every pass and each item comes from the indexer, so the
        // enumerator keeps no copy; if a subclass changes Count during the loop, the number of
        // items yielded changes too.
        for (int index = 0; index < Count; index++)
        {
            pdckkh item = this[index];
            yield return item;
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    internal void ThrowIfReleased()
    {
        // A zero handle marks the list as released, so callers get ObjectDisposedException instead
        // of passing zero to native code.
        if (Handle == IntPtr.Zero)
        {
            throw new ObjectDisposedException(pdckmv.xuucvn(101421));
        }
    }
}

internal partial class InputItemList : NativeItemList
{
    public unsafe InputItemList(pdckju.ixqqfg* handle)
        : base((nint)handle)
    {
    }
}

internal partial class OutputItemList : NativeItemList
{
    public unsafe OutputItemList(pdckju.ixqqfg* handle)
        : base((nint)handle)
    {
    }
}

internal partial class InputInfoItemList : NativeItemList
{
    public unsafe InputInfoItemList(pdckju.ixqqeu* handle)
        : base((nint)handle)
    {
    }
}

internal partial class OutputInfoItemList : NativeItemList
{
    public unsafe OutputInfoItemList(pdckju.ixqqeu* handle)
        : base((nint)handle)
    {
    }
}

internal class PrimaryElementList : pdcklb<pdckle>
{
    public override unsafe pdckle this[int index]
    {
        get
        {
            pdckju.ixqqfl* ptr = default(pdckju.ixqqfl*);
            // The native call writes the element pointer for this index into ptr, and its result
            // goes to ncrolz before the pointer is wrapped.
            pdckkp.ncrolz(pdckki.itiyit.scaqjm(nnxmjd, index, &ptr), null);
            return new pdckle(ptr, true);
        }
    }

    public override unsafe pdckle tpntil
    {
        get
        {
            pdckju.ixqqfl* ptr = default(pdckju.ixqqfl*);
            // Works like the indexer but takes no index and uses scaqjk instead.
            pdckkp.ncrolz(pdckki.itiyit.scaqjk(nnxmjd, &ptr), null);
            return new pdckle(ptr, true);
        }
    }

    public unsafe PrimaryElementList(pdckju.ixqqfk* handle, int count)
        : base(handle, count)
    {
    }
}

internal class SecondaryElementList : pdcklb<pdcklf>
{
    public override unsafe pdcklf this[int index]
    {
        get
        {
            pdckju.ixqqfn* ptr = default(pdckju.ixqqfn*);
            // Mirrors PrimaryElementList, with scaqks and scaqkr in place of the primary calls.
            pdckkp.ncrolz(pdckki.itiyit.scaqks(nnxmjd, index, &ptr), null);
            return new pdcklf(ptr, true);
        }
    }

    public override unsafe pdcklf tpntil
    {
        get
        {
            pdckju.ixqqfn* ptr = default(pdckju.ixqqfn*);
            pdckkp.ncrolz(pdckki.itiyit.scaqkr(nnxmjd, &ptr), null);
            return new pdcklf(ptr, true);
        }
    }

    public unsafe SecondaryElementList(pdckju.ixqqfk* handle, int count)
        : base(handle, count)
    {
    }
}

internal partial class NativeTensor : pdckkb
{
    /// <summary>
    /// Holding the owner here keeps it reachable, so its finalizer cannot run while the tensor
    /// still uses its memory; yojcgo disposes it.
    /// </summary>
    private NativeMemoryOwner memoryOwner;

    public unsafe NativeTensor(pdckju.ixqqft* handle, bool ownsHandle = true)
        : base((nint)handle, ownsHandle)
    {
    }

    public unsafe NativeTensor(NativeMemoryOwner owner, pdckli shape, bool ownsHandle = true)
        : base((nint)qfedcu(owner, shape), ownsHandle)
    {
        memoryOwner = owner;
    }

    public unsafe NativeTensor(pdckjp allocator, pdckli shape)
        : base((nint)CreateFromAllocator(allocator, shape), true)
    {
    }

    private unsafe static pdckju.ixqqft* CreateFromAllocator(pdckjp allocator, pdckli shape)
    {
        pdckju.ixqqft* ptr = default(pdckju.ixqqft*);
        pdckkm nativeShape = shape.warahz();
        try
        {
            // The finally block runs uffdky on the converted shape whether the native call returns
            // or throws.
            pdckkp.ncrolz(pdckki.itiyit.scaqlr(allocator, nativeShape.mmcqce, &ptr), null);
            return ptr;
        }
        finally
        {
            nativeShape.uffdky();
        }
    }

    public static NativeTensor FromArray<T>(T[] data, pdckli shape) where T : unmanaged
    {
        // Only arrays shorter than shape.vnmaux are rejected; longer arrays pass, for example 12
        // items against a vnmaux of 8.
        if (data.Length < shape.vnmaux)
        {
            throw new ArgumentException(string.Format(pdckmv.xuucvn(100108), shape.vnmaux) + string.Format(pdckmv.xuucvn(99525), data.Length));
        }
        return new NativeTensor(new pdcklm<T>(data), shape);
    }

    public static NativeTensor FromBytes(byte[] data)
    {
        pdcklm<byte> owner = new pdcklm<byte>(data);
        // The shape is always {1, data.Length, 1, 1}, so it holds one element per byte. An 8-byte
        // array gives {1, 8, 1, 1}, and an empty array gives {1, 0, 1, 1}.
        long[] dimensions = new long[4] { 1L, data.Length, 1L, 1L };
        return new NativeTensor(owner, new pdckli(dimensions));
    }

    public unsafe pdckli Shape
    {
        set
        {
            cvjtar();
            pdckkm nativeShape = value.warahz();
            try
            {
                // The handle is cast back to the native tensor pointer type so the native call can
                // resize it in place.
                pdckkp.ncrolz(pdckki.itiyit.scaqls((pdckju.ixqqft*)(void*)dmncfu, nativeShape.mmcqce), null);
            }
            finally
            {
                nativeShape.uffdky();
            }
        }
    }

    /// <summary>
    /// The span length is kynnfp divided by sizeof(T) with integer division; with kynnfp 10 and a
    /// 4-byte T it is 2, and the remaining 2 bytes are left out.
    /// </summary>
    public unsafe Span<T> AsSpan<T>() where T : unmanaged => new Span<T>((void*)qfedda(), (int)(kynnfp / sizeof(T)));

    protected override unsafe void yojcgo()
    {
        // The native handle is released before the owner is disposed, and the field is then
        // cleared so a later call does not dispose the owner again.
        pdckki.itiyit.scaqly((pdckju.ixqqft*)(void*)dmncfu);
        if (memoryOwner != null)
        {
            memoryOwner.Dispose();
            memoryOwner = null;
        }
    }
}

internal abstract class NativeMemoryOwner : IDisposable
{
    private bool disposed;

    private readonly pdckjp allocator;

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
            // Once the owner is disposed, reading Pointer throws instead of returning an address.
            ThrowIfDisposed();
            return GetPointer();
        }
    }

    public pdckjp Allocator => allocator;

    protected abstract nint GetPointer();

    public NativeMemoryOwner(pdckjp allocator)
    {
        this.allocator = allocator;
    }

    protected void ThrowIfDisposed()
    {
        if (IsDisposed)
        {
            throw new ObjectDisposedException(GetType().Name);
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        // After an explicit Dispose the finalizer is suppressed, so it will not run Dispose(false)
        // a second time.
        GC.SuppressFinalize(this);
    }

    protected void Dispose(bool disposing)
    {
        // Only the first call does any work; ReleaseManaged runs only on the explicit path, while
        // ReleaseUnmanaged runs on both paths.
        if (!IsDisposed)
        {
            if (disposing)
            {
                ReleaseManaged();
            }
            ReleaseUnmanaged();
            IsDisposed = true;
        }
    }

    ~NativeMemoryOwner()
    {
        // The finalizer passes false, so managed objects, which may already be finalized, are left
        // alone.
        Dispose(disposing: false);
    }

    protected virtual void ReleaseManaged()
    {
    }

    protected virtual void ReleaseUnmanaged()
    {
    }
}
