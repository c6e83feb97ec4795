/*
 * Keeps four byte settings in managed fields and, on request, copies them into a freshly allocated
 * unmanaged block laid out as NativeData, returning its address for native calls. GetPointer and
 * the implicit nint conversion both produce that block, while Dispose and the finalizer pass
 * through DeletePointer.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions;

internal partial class NativeByteSettings:IMarshalableStruct,IDisposable
{
    /// <summary>
    /// Each conversion calls GetPointer, so it allocates a new block instead of reusing one.
    /// </summary>
    public static implicit operator nint(NativeByteSettings settings)
    {
        return settings.GetPointer();
    }
    private NativeByteSettings.NativeData nativeData;

    /// <summary>
    /// Address of the latest block made by GetPointer, zero until the first call.
    /// </summary>
    private nint pointer = System.IntPtr.Zero;

    private byte first;

    private byte second;

    private byte third;

    private byte fourth;

    public byte First
    {
        get => this.first;
        set => this.first = value;
    }

    public byte Second
    {
        get => this.second;
        set => this.second = value;
    }

    public byte Third
    {
        get => this.third;
        set => this.third = value;
    }

    public byte Fourth
    {
        get => this.fourth;
        set => this.fourth = value;
    }
    public NativeByteSettings()
    {
        this.First = (byte)pdckmw.xuucvq(0);
        this.Second = (byte)pdckmw.xuucvq(0);
        this.Third = (byte)pdckmw.xuucvq(0);
        this.Fourth = (byte)pdckmw.xuucvq(129);
    }

    ~NativeByteSettings()
    {
        this.Dispose();
    }

    public void Dispose()
    {
        this.DeletePointer();
        GC.SuppressFinalize(this);
    }

    public nint GetPointer(nint? target = default(nint?))
    {
        // Runs before allocating, so the pointer field is overwritten only after DeletePointer has
        // seen the previous block.
        this.DeletePointer();
        NativeByteSettings.NativeData data;
        data.First=this.First;
        data.Second=this.Second;
        data.Third=this.Third;
        data.Fourth=this.Fourth;
        this.nativeData = data;
        // The size comes from the marshalled NativeData layout, not from this class.
        target = new nint?(System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf<NativeByteSettings.NativeData>(this.nativeData)));
        this.pointer = target.Value;
        Marshal.StructureToPtr(this.nativeData, target.Value, (pdckmw.xuucvq(0) != 0));
        return target.Value;
    }

    /// <summary>
    /// Field order here sets the unmanaged layout the native side reads.
    /// </summary>
    private struct NativeData
    {
        public byte First;

        public byte Second;

        public byte Third;

        public byte Fourth;
    }
}
