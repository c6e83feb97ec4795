using System;
using System.Drawing;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

[JsonObject(MemberSerialization.OptIn)]
public partial class PdfiumImageObject : tetjgu, tetjhe, IPdfDocumentObject, IDocumentObject, IDocumentImageObject,
    IBoundedPdfDocumentObject, IBounded, EvtaLiaware.ITransformable, ICloneable, IJsonSerializable
{
    private const float ScaleEpsilon = 1e-6f;

    [JsonConstructor]
    internal PdfiumImageObject()
    {
    }

    /// <summary>
    /// Copies into the backing fields instead of going through the setters, so building the wrapper
    /// never calls UpdateImageObject. vrnejh is carried over so later edits reach the engine.
    /// </summary>
    internal PdfiumImageObject(tetjgu src)
    {
        DocumentId = src.DocumentId;
        ObjNum = src.ObjNum;
        vrnejh = ((tetjhe)src).vrnejh;
        PageIndex = src.PageIndex;

        _scale = src.Scale;
        _translate = src.Translate;
        _rotation = src.Rotation;
        Matrix = src.Matrix;
        BoundingBox = src.BoundingBox;

        _image = src.Image;
        ueumfk = src.ueumfk;
        ZOrder = src.ZOrder;
        ZPosition = src.ZPosition;
    }

    /// <summary>
    /// vrnejh is not copied here, so property changes stay local until it is assigned.
    /// </summary>
    internal PdfiumImageObject(IDocumentImageObject src)
    {
        DocumentId = src.DocumentId;
        ObjNum = src.ObjNum;
        PageIndex = src.PageIndex;

        _scale = src.Scale;
        _translate = src.Translate;
        _rotation = src.Rotation;
        Matrix = src.Matrix;
        BoundingBox = src.BoundingBox;

        _image = src.Image;
        ZOrder = src.ZOrder;
        ZPosition = src.ZPosition;
    }

    public tetjjf vrnejh { get; set; }

    [JsonProperty(ItemConverterType = typeof(tetjkh))]
    public IAnyImage Image
    {
        get => _image;
        set
        {
            // ueumfk marks an image not yet pushed to the engine. It stays true when no DocumentId
            // or vrnejh is attached, or when UpdateImageObject throws.
            _image = value;
            ueumfk = true;
            if (DocumentId != null && vrnejh != null)
            {
                vrnejh.UpdateImageObject(DocumentId, this);
                ueumfk = false;
            }
        }
    }

    public bool ueumfk
    {
        get => _isSelected;
        private set => _isSelected = value;
    }

    /// <summary>
    ///     0 base
    /// </summary>
    public uint ObjNum { get; set; }

    /// <summary>
    ///     0 base
    /// </summary>
    [JsonProperty]
    public uint PageIndex { get; set; }

    public IDocumentId DocumentId { get; set; }

    /// <summary>
    ///     Top, Left (aka. left, top)
    /// </summary>
    [JsonProperty]
    public RectangleF BoundingBox { get; set; }

    /// <summary>
    /// A, B, C, D, E, F
    ///
    /// http://www.verypdf.com/document/pdf-format-reference/pg_0140.htm
    ///
    /// a  b  0
    /// c  d  0
    /// e  f  1
    /// </summary>
    [JsonProperty]
    public EvtaLiaware.MatrixStruct Matrix { get; private set; }

    /// <summary>
    /// Returns a scale number to resize an image
    /// 1.0 will return the original size, greater than 1 will return larger image and less than 1 will return smaller image.
    /// </summary>
    public PointF Scale
    {
        get => _scale;
        set
        {
            // A zero factor would collapse the image, so any component with magnitude below
            // ScaleEpsilon becomes 1. For example, (0, 2.5) is stored as (1, 2.5). Negative values
            // pass through unchanged.
            var x = Math.Abs(value.X) < ScaleEpsilon ? 1.0f : value.X;
            var y = Math.Abs(value.Y) < ScaleEpsilon ? 1.0f : value.Y;
            _scale = new PointF(x, y);
            if (DocumentId != null && vrnejh != null)
                vrnejh.UpdateImageObject(DocumentId, this);
        }
    }

    /// <summary>
    /// Returns a number between -1 and 1 representing the distance to translate the drawing horizontally and vertically.
    /// Determines the location of a Drawing on an input image.
    /// </summary>
    public PointF Translate
    {
        get => _translate;
        set
        {
            _translate = value;
            if (DocumentId != null && vrnejh != null)
                vrnejh.UpdateImageObject(DocumentId, this);
        }
    }

    /// <summary>
    /// used for save/load to/from pdf
    /// </summary>
    public double Rotation
    {
        get => _rotation;
        set
        {
            _rotation = value;
            if (DocumentId != null && vrnejh != null)
                vrnejh.UpdateImageObject(DocumentId, this);
        }
    }

    public RelativeZOrder ZOrder { get; set; }
    public long ZPosition { get; set; }

    protected IAnyImage _image;
    private bool _isSelected;
    protected double _rotation;
    internal double _rotation2;
    protected PointF _scale = new(1, 1);
    protected PointF _translate = new(0, 0);
    internal PointF _scale2 = new(1, 1);
    internal PointF _translate2 = new(0, 0);

    /// <summary>
    /// Exports the current object in JSON format
    /// </summary>
    public string ToJson()
    {
        // Registers tetjkh for the whole graph, matching the converter that the Image property
        // names.
        var jsonSetings = new JsonSerializerSettings { Converters = { new tetjkh() } };
        var json = JsonConvert.SerializeObject(this, jsonSetings);
        return json;
    }
}
