/*
 * Mirrors a PDF text object between managed properties and the unmanaged ueucmb struct used by the
 * Pdfium layer. The native-pointer constructor reads a ueucmb into the properties. GetPointer does
 * the reverse: it writes the properties into a new ueucmb and copies that into either
 * caller-supplied or newly allocated unmanaged memory. GetPointer and DeletePointer share pointer,
 * nativeStruct, nativeFont and pointerIsExternal. Each GetPointer call first releases what the
 * previous call allocated, and Dispose or the finalizer releases the last one.
 */
namespace Iron.Ocr.Extensions;

using global::Iron.Ocr.Extensions;

using global::EvtaLiaware;

using global::EvtaLiaware.Pdfium;

using System;

using System.Drawing;

using System.Runtime.InteropServices;

using System.Text.Json;

internal class ueucmc : ueucmj, ueuclm, EvtaLiaware.IDocumentObject, EvtaLiaware.IDocumentTextObject, EvtaLiaware.IBounded, EvtaLiaware.IColored, EvtaLiaware.ITransformable, EvtaLiaware.IJsonSerializable, EvtaLiaware.Pdfium.IMarshalableStruct, System.IDisposable {
  /// <summary>
  /// Set when GetPointer wrote into memory the caller supplied. DeletePointer then frees the
  /// contents string and font but leaves that block to the caller.
  /// </summary>
  private bool pointerIsExternal;

  private ueucmb nativeStruct;

  private ueucns nativeFont;

  private ueucnk attachedObject;

  private EvtaLiaware.IDocumentId documentId;

  private uint objNum;

  private uint pageIndex;

  private string contents;

  private System.IntPtr pointer = System.IntPtr.Zero;

  private System.Drawing.RectangleF boundingBox = System.Drawing.RectangleF.Empty;

  private System.Drawing.PointF scale = PointF.Empty;

  private System.Drawing.PointF translate = PointF.Empty;

  private EvtaLiaware.MatrixStruct matrix = new MatrixStruct();

  private System.Drawing.Color fillColor = Color.Black;

  private System.Drawing.Color strokeColor = Color.Black;

  private float fontSize = ueuctc.gpdtln(17);

  private EvtaLiaware.IDocumentFontObject font = new ueucme();

  private EvtaLiaware.TextRenderModes renderMode = unchecked((EvtaLiaware.TextRenderModes)(-1));

  /// <summary>
  /// Each conversion calls GetPointer without a destination, so it allocates a new block and
  /// releases the block from any earlier call. The returned pointer stays valid only until the next
  /// conversion, GetPointer call or Dispose.
  /// </summary>
  public static implicit operator System.IntPtr(ueucmc settings) {
    return settings.GetPointer((System.IntPtr?)null);
  }

  public ueucnk xywhst {
    get { return attachedObject; }
    set { attachedObject = value; }
  }

  public EvtaLiaware.IDocumentId DocumentId {
    get { return documentId; }
    set { documentId = value; }
  }

  public uint ObjNum {
    get { return objNum; }
    set { objNum = value; }
  }

  public uint PageIndex {
    get { return pageIndex; }
    set { pageIndex = value; }
  }

  public System.Drawing.RectangleF BoundingBox {
    get { return boundingBox; }
    set { boundingBox = value; }
  }

  public System.Drawing.PointF Scale {
    get { return scale; }
    set { scale = value; }
  }

  public System.Drawing.PointF Translate {
    get { return translate; }
    set { translate = value; }
  }

  public EvtaLiaware.MatrixStruct Matrix {
    get { return matrix; }
    set { matrix = value; }
  }

  public System.Drawing.Color FillColor {
    get { return fillColor; }
    set { fillColor = value; }
  }

  public System.Drawing.Color StrokeColor {
    get { return strokeColor; }
    set { strokeColor = value; }
  }

  public float FontSize {
    get { return fontSize; }
    set { fontSize = value; }
  }

  public EvtaLiaware.IDocumentFontObject Font {
    get { return font; }
    set { font = value; }
  }

  public EvtaLiaware.TextRenderModes RenderMode {
    get { return renderMode; }
    set { renderMode = value; }
  }

  public string Contents {
    get { return contents; }
    set { contents = value; }
  }

  /// <summary>
  /// Copies the properties of another text object but no native state. The Font reference is shared
  /// rather than duplicated, and attachedObject stays unset.
  /// </summary>
  internal ueucmc(EvtaLiaware.IDocumentTextObject source) {
    DocumentId = source.DocumentId;
    ObjNum = source.ObjNum;
    Contents = source.Contents;
    FillColor = source.FillColor;
    StrokeColor = source.StrokeColor;
    RenderMode = source.RenderMode;
    FontSize = source.FontSize;
    Font = source.Font;
    PageIndex = source.PageIndex;
    Scale = source.Scale;
    Translate = source.Translate;
    BoundingBox = source.BoundingBox;
    Matrix = source.Matrix;
  }

  internal ueucmc() {
  }

  internal ueucmc(EvtaLiaware.IDocumentId docId, System.IntPtr nativePointer) {
    pointer = System.IntPtr.Zero;
    boundingBox = System.Drawing.RectangleF.Empty;
    scale = PointF.Empty;
    translate = PointF.Empty;
    matrix = new MatrixStruct();
    fillColor = Color.Black;
    strokeColor = Color.Black;
    fontSize = ueuctc.gpdtln(17);
    font = new ueucme();
    renderMode = unchecked((EvtaLiaware.TextRenderModes)(-1));
    ueucmb native = Marshal.PtrToStructure<ueucmb>(nativePointer);
    PageIndex = native.xoqocg;
    Contents = StringMarshaler.PointerToString(native.xoqocj);
    // Color.FromArgb takes alpha first, so xoqodb holds alpha, matching where GetPointer writes
    // FillColor.A.
    FillColor = Color.FromArgb((int)native.xoqodb, (int)native.xoqocy, (int)native.xoqocz, (int)native.xoqoda);
    StrokeColor = Color.FromArgb((int)native.xoqodf, (int)native.xoqodc, (int)native.xoqodd, (int)native.xoqode);
    FontSize = native.xoqodh;
    ObjNum = native.xoqoch;
    DocumentId = docId;
    Scale = new PointF((float)native.xoqoco, (float)native.xoqocp);
    Translate = new PointF((float)native.xoqocq, (float)native.xoqocr);
    // Width is right minus left, so left 10 and right 50 give 40. Height is top minus bottom,
    // scaled by a factor from ueuctc, and Y is taken from the top edge.
    BoundingBox = new RectangleF((float)native.xoqock, (float)native.xoqocm, (float)native.xoqocl - (float)native.xoqock, (ueuctc.gpdtln(16) * ((float)native.xoqocm - (float)native.xoqocn)));
    Matrix = new MatrixStruct {
      A = native.xoqocs,
      B = native.xoqoct,
      C = native.xoqocu,
      D = native.xoqocv,
      E = native.xoqocw,
      F = native.xoqocx
    };
    Font = new ueucns(docId, native.xoqodi, ueuctc.gpdtll(1) != 0);
    // GetPointer always sets xoqodj to a nonzero value. A struct with zero there was not built
    // that way, so it is released through PdfiumInterop once its values are copied.
    if (native.xoqodj == 0) PdfiumInterop.FreeStruct(out nativePointer, ueuctc.gpdtll(7));
  }

  ~ueucmc() {
    this.Dispose();
  }

  public void Dispose() {
    this.DeletePointer();
  }

  public void DeletePointer() {
    // Frees only what a GetPointer call produced: the pointer is non-zero and the stored struct
    // carries the nonzero xoqodj that GetPointer sets.
    if (pointer != System.IntPtr.Zero && nativeStruct.xoqodj != 0) {
      if (nativeStruct.xoqocj != System.IntPtr.Zero) Marshal.FreeHGlobal(nativeStruct.xoqocj);
      nativeFont?.pgmbfn();
      if (!pointerIsExternal) Marshal.FreeHGlobal(pointer);
    }

    // Clearing these after the frees makes any later call, such as the finalizer after Dispose,
    // skip them.
    pointer = System.IntPtr.Zero;
    nativeStruct.xoqocj = System.IntPtr.Zero;
    pointerIsExternal = ueuctc.gpdtll(0) != 0;
  }

  public override int GetHashCode() {
    // Every instance returns the same value, so hash-based collections tell instances apart only
    // through Equals.
    return ueuctc.gpdtll(1);
  }

  public System.IntPtr GetPointer(System.IntPtr? destination = null) {
    this.DeletePointer();
    ueucmb native = default;
    native.xoqocy = FillColor.R;
    native.xoqocz = FillColor.G;
    native.xoqoda = FillColor.B;
    native.xoqodb = FillColor.A;
    native.xoqodc = StrokeColor.R;
    native.xoqodd = StrokeColor.G;
    native.xoqode = StrokeColor.B;
    native.xoqodf = StrokeColor.A;
    native.xoqodg = (int)RenderMode;
    native.xoqoch = ObjNum;
    native.xoqocg = PageIndex;
    native.xoqoco = Scale.X;
    native.xoqocp = Scale.Y;
    native.xoqocq = Translate.X;
    native.xoqocr = Translate.Y;
    native.xoqock = BoundingBox.Left;
    native.xoqocl = BoundingBox.Right;
    native.xoqocm = BoundingBox.Top;
    native.xoqocn = BoundingBox.Bottom;
    native.xoqocs = Matrix.A;
    native.xoqoct = Matrix.B;
    native.xoqocu = Matrix.C;
    native.xoqocv = Matrix.D;
    native.xoqocw = Matrix.E;
    native.xoqocx = Matrix.F;
    // Font is converted with an as-cast, so a font that is not a ueucmh reaches ueucns as null.
    // nativeFont is kept so that DeletePointer can release it through pgmbfn.
    nativeFont = new ueucns((object)Font as ueucmh);
    native.xoqodi = nativeFont.GetPointer((System.IntPtr?)null);
    native.xoqodh = FontSize;
    // Contents is copied to unmanaged memory, with its length written to xoqoci; DeletePointer
    // frees it with FreeHGlobal.
    native.xoqocj = StringMarshaler.StringToPointer(Contents, out native.xoqoci);
    native.xoqodj = ueuctc.gpdtll(1);
    nativeStruct = native;
    pointerIsExternal = destination.HasValue;
    // With no destination, a block sized to ueucmb is allocated and owned by this object. A
    // caller-given destination must already be large enough for the whole struct.
    if (!destination.HasValue) destination = Marshal.AllocHGlobal((System.Runtime.InteropServices.Marshal.SizeOf(native)));
    pointer = destination.Value;
    System.Runtime.InteropServices.Marshal.StructureToPtr(native, destination.Value, ueuctc.gpdtll(0) != 0);
    return destination.Value;
  }
}
