/*
 * Moves an image object between managed properties and the vjrtvn native struct. It can be built
 * by copying a vjrtuu (taking the source transform from a vjrtur), by reading a native pointer, or
 * empty. GetPointer encodes the image as JPEG into an unmanaged buffer, writes the struct to
 * unmanaged memory, and records both allocations. Every call frees the previous allocations first,
 * and DeletePointer or Dispose frees the last ones. The implicit conversion to nint calls
 * GetPointer, so each conversion allocates afresh and invalidates earlier pointers.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Drawing;
using EvtaLiaware.Pdfium;
using PointF = System.Drawing.PointF;
using RectangleF = System.Drawing.RectangleF;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Represents an image object settings.
/// </summary>
internal class vjrtvo : vjrtuu, vjrtve, IPdfDocumentObject, IDocumentObject, IDocumentImageObject,
    IBoundedPdfDocumentObject, IBounded, ITransformable, ICloneable, IJsonSerializable, IMarshalableStruct, IDisposable
{
    /// <summary>
    /// Address of the last struct written by GetPointer; zero when nothing is outstanding.
    /// </summary>
    private nint nativePointer = IntPtr.Zero;

    /// <summary>
    /// True when the caller supplied the struct's memory, which DeletePointer then leaves for the
    /// caller to free.
    /// </summary>
    private bool pointerIsExternal;

    /// <summary>
    /// Copy of the last struct written; DeletePointer reads its image-buffer pointer to free it.
    /// </summary>
    private vjrtvn nativeData;

    private vjrtxf client;

    private bool hasTransparency;

    private IDocumentId documentId;

    private uint objNum;

    private uint pageIndex;

    private IAnyImage image;

    private RectangleF boundingBox = RectangleF.Empty;

    private PointF scale = PointF.Empty;

    private PointF translate = PointF.Empty;

    private double rotation;

    private MatrixStruct matrix = new MatrixStruct();

    private RelativeZOrder zOrder = RelativeZOrder.BehindText;

    private long zPosition;

    private double sourceScaleX = vjruap.xybvfl(23);

    private double sourceScaleY = vjruap.xybvfl(23);

    private double sourceOffsetX;

    private double sourceOffsetY;

    private double sourceRotation;

    /// <summary>
    /// Implicit cast from <see cref="vjrtvo"/> to <see cref="IntPtr"/>.
    /// </summary>
    public static implicit operator nint(vjrtvo settings) => settings.GetPointer();

    /// <inheritdoc />
    public vjrtxf xmudbf { get => client;
        set => client = value; }

    /// <summary>
    /// Indicates if image object has any transparency.
    /// </summary>
    public bool pkgopv { get => hasTransparency;
        private set => hasTransparency = value; }

    /// <inheritdoc />
    public IDocumentId? DocumentId { get => documentId;
        set => documentId = value; }

    /// <inheritdoc />
    public uint ObjNum { get => objNum;
        set => objNum = value; }

    /// <inheritdoc />
    public uint PageIndex { get => pageIndex;
        set => pageIndex = value; }

    /// <inheritdoc />
    public IAnyImage? Image { get => image;
        set => image = value; }

    /// <inheritdoc />
    public RectangleF BoundingBox { get => boundingBox;
        set => boundingBox = value; }

    /// <inheritdoc />
    public PointF Scale { get => scale;
        set => scale = value; }

    /// <inheritdoc />
    public PointF Translate { get => translate;
        set => translate = value; }

    /// <inheritdoc />
    public double Rotation { get => rotation;
        set => rotation = value; }

    /// <inheritdoc />
    public MatrixStruct Matrix { get => matrix;
        set => matrix = value; }

    /// <inheritdoc />
    public RelativeZOrder ZOrder { get => zOrder;
        set => zOrder = value; }

    /// <inheritdoc />
    public long ZPosition { get => zPosition;
        set => zPosition = value; }

    /// <inheritdoc />
    public double gghnsg { get => sourceScaleX;
        set => sourceScaleX = value; }

    /// <inheritdoc />
    public double gghnsh { get => sourceScaleY;
        set => sourceScaleY = value; }

    /// <inheritdoc />
    public double gghnsi { get => sourceOffsetX;
        set => sourceOffsetX = value; }

    /// <inheritdoc />
    public double gghnsj { get => sourceOffsetY;
        set => sourceOffsetY = value; }

    /// <inheritdoc />
    public double gghnsk { get => sourceRotation;
        set => sourceRotation = value; }

    /// <inheritdoc />
    internal vjrtvo(vjrtuu source)
    {
        DocumentId = source.DocumentId;
        ObjNum = source.ObjNum;
        PageIndex = source.PageIndex;
        Scale = source.Scale;
        Translate = source.Translate;
        Rotation = source.Rotation;
        BoundingBox = source.BoundingBox;
        Matrix = source.Matrix;
        Image = source.Image;
        pkgopv = source.pkgopv;
        // When the source is a vjrtur, its lyuvkc, lyuvkd and lyuvke fill the source scale, offset
        // and rotation. Otherwise those keep their field initializers.
        vjrtur sourceImage = source as vjrtur;
        if (sourceImage != null)
        {
            gghnsg = sourceImage.lyuvkc.X;
            gghnsh = sourceImage.lyuvkc.Y;
            gghnsi = sourceImage.lyuvkd.X;
            gghnsj = sourceImage.lyuvkd.Y;
            gghnsk = sourceImage.lyuvke;
        }
    }

    /// <inheritdoc />
    internal vjrtvo()
    {
    }

    /// <summary>
    /// Initializes an instance of the <see cref="vjrtvo"/> class based on a retrieved object from native PDF form.
    /// </summary>
    /// <param name="document">The document ID.</param>
    /// <param name="ptr">Pointer to native data structure.</param>
    public vjrtvo(IDocumentId document, IntPtr ptr)
    {
        vjrtvn data = Marshal.PtrToStructure<vjrtvn>(ptr);
        PageIndex = data.rdvggy;
        ObjNum = data.rdvggz;
        DocumentId = document;
        Scale = new PointF((float)data.rdvghg, (float)data.rdvghh);
        Translate = new PointF((float)data.rdvghi, (float)data.rdvghj);
        Rotation = data.rdvghk;
        gghnsg = data.rdvghy;
        gghnsh = data.rdvghz;
        gghnsi = data.rdvgia;
        gghnsj = data.rdvgib;
        gghnsk = data.rdvgic;
        // The native edges become x = left and y = top, with width = right - left and height =
        // bottom - top. For example, left 10, right 110, top 50 and bottom 200 give (10, 50) sized
        // 100 by 150, which GetPointer writes back as the same four edges.
        BoundingBox = new RectangleF((float)data.rdvghc, (float)data.rdvghe, (float)data.rdvghd - (float)data.rdvghc, 
            -1 * ((float)data.rdvghe - (float)data.rdvghf));
        Matrix = new MatrixStruct()
        {
            A = data.rdvghl,
            B = data.rdvghm,
            C = data.rdvghn,
            D = data.rdvgho,
            E = data.rdvghp,
            F = data.rdvghq
        };
        pkgopv = data.rdvghw != 0;
        // The image bytes are copied into managed memory and decoded before any free below, so the
        // object holds no reference to the native buffer.
        if (data.rdvgha > 0)
        {
            byte[] imageBytes = new byte[data.rdvgha];
            Marshal.Copy(data.rdvghb, imageBytes, 0, data.rdvgha);
            Image = AnyBitmap.FromBytes(imageBytes);
        }

        // The struct is passed to PdfiumInterop.FreeStruct only when rdvghx is zero, and only
        // after every value has been copied out.
        if (data.rdvghx == 0)
        {
            PdfiumInterop.FreeStruct(out ptr, 14);
        }
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        DeletePointer();
    }

    /// <summary>
    /// Deletes the pointer.
    /// </summary>
    public void DeletePointer()
    {
        // Freeing happens only for a struct made by GetPointer, which always sets rdvghx to 1.
        // Objects built from a native pointer never set nativePointer, so nothing is freed for
        // them.
        if (nativePointer != IntPtr.Zero && nativeData.rdvghx != 0)
        {
            if (nativeData.rdvghb != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(nativeData.rdvghb);
            }

            if (!pointerIsExternal)
            {
                Marshal.FreeHGlobal(nativePointer);
            }
        }

        // The state is reset unconditionally, so a second call, or Dispose after DeletePointer,
        // does nothing.
        nativePointer = IntPtr.Zero;
        nativeData.rdvghb = IntPtr.Zero;
        pointerIsExternal = false;
    }

    /// <inheritdoc />
    public override int GetHashCode() => 1;

    /// <inheritdoc />
    public object Clone() => throw new NotSupportedException();

    /// <inheritdoc />
    public string ToJson() => throw new NotSupportedException();

    /// <inheritdoc />
    public nint GetPointer(nint? pointer = null)
    {
        if (Image == null)
        {
            throw new vjrtij("An image object must be present");
        }

        // Frees the buffers from any earlier call, so pointers returned before this call must no
        // longer be used.
        DeletePointer();
        var data = new vjrtvn();
        data.rdvggz = ObjNum;
        data.rdvggy = PageIndex;
        data.rdvghg = Scale.X;
        data.rdvghh = Scale.Y;
        data.rdvghi = Translate.X;
        data.rdvghj = Translate.Y;
        data.rdvghk = Rotation;
        data.rdvghc = BoundingBox.Left;
        data.rdvghd = BoundingBox.Right;
        data.rdvghe = BoundingBox.Top;
        data.rdvghf = BoundingBox.Bottom;
        data.rdvghl = Matrix.A;
        data.rdvghm = Matrix.B;
        data.rdvghn = Matrix.C;
        data.rdvgho = Matrix.D;
        data.rdvghp = Matrix.E;
        data.rdvghq = Matrix.F;
        data.rdvghy = gghnsg;
        data.rdvghz = gghnsh;
        data.rdvgia = gghnsi;
        data.rdvgib = gghnsj;
        data.rdvgic = gghnsk;
        // The image is always re-encoded as JPEG, and its byte length goes into rdvgha.
        var img = Image.ExportBytesAsJpg();
        data.rdvgha = img.Length;
        data.rdvghb = Marshal.AllocHGlobal(img.Length);
        Marshal.Copy(img, 0, data.rdvghb, img.Length);
        // These three fields get fixed values on every call.
        data.rdvghu = 6;
        data.rdvght = 47;
        data.rdvghv = 1;
        data.rdvghr = Image.Width;
        data.rdvghs = Image.Height;

        data.rdvghw = pkgopv ? 1 : 0;
        data.rdvghx = 1;
        nativeData = data;
        // A supplied pointer must already hold at least Marshal.SizeOf(vjrtvn) bytes. Only its
        // image buffer is freed later, while a block allocated here is freed by DeletePointer.
        pointerIsExternal = pointer.HasValue;
        if (!pointer.HasValue)
        {
            pointer = Marshal.AllocHGlobal(Marshal.SizeOf(data));
        }

        nativePointer = pointer.Value;

        // fDeleteOld is false, so anything already in the target block is overwritten without
        // being released.
        Marshal.StructureToPtr(data, pointer.Value, false);
        return pointer.Value;
    }
}
