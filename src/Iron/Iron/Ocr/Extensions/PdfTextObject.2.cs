using System.Drawing;
using EvtaLiaware;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Only members marked JsonProperty are written, so Document, ObjNum, DocumentId, IsBold, IsItalic,
/// Scale, Translate, Rotation and Font are left out of the JSON. An object read back from JSON is
/// detached from any document.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class PdfTextObject : IPdfTextObject, IPdfDocumentObject, IDocumentObject, IDocumentTextObject, IBoundedDocumentObject, IBounded, ITransformable, IColored, IJsonSerializable
{
    private PdfDocument _document;
    private uint _objNum;
    private uint _pageIndex;
    private IDocumentId _documentId;
    private PdfFont _font;
    private bool _isBold;
    private bool _isItalic;
    private TextRenderModes _renderMode;
    protected string _contents = "";
    protected Color _fillColor = Color.Black;
    protected Color _strokeColor = Color.Black;
    private RectangleF _boundingbox = RectangleF.Empty;
    /// <summary>
    /// The identity matrix, so a new object has no scale, rotation or offset until a matrix is
    /// assigned.
    /// </summary>
    private MatrixStruct _matrix = new MatrixStruct
    {
        A = 1d,
        B = 0d,
        C = 0d,
        D = 1d,
        E = 0d,
        F = 0d
    };
    private float _fontsize = 15f;
    protected PointF _scale = new PointF(1f, 1f);
    protected double _rotation;
    protected PointF _translate = new PointF(0f, 0f);

    /// <summary>
    /// The document that holds the text object.
    /// </summary>
    public PdfDocument Document
    {
        get
        {
            return _document;
        }
        set
        {
            _document = value;
        }
    }

    /// <summary>
    /// The object number.
    /// </summary>
    public uint ObjNum
    {
        get
        {
            return _objNum;
        }
        set
        {
            _objNum = value;
        }
    }

    /// <summary>
    /// The index of the page that holds the text object.
    /// </summary>
    [JsonProperty]
    public uint PageIndex
    {
        get
        {
            return _pageIndex;
        }
        set
        {
            _pageIndex = value;
        }
    }

    /// <summary>
    /// The id of the document that holds the text object.
    /// </summary>
    public IDocumentId DocumentId
    {
        get
        {
            return _documentId;
        }
        set
        {
            _documentId = value;
        }
    }

    [JsonProperty]
    public RectangleF BoundingBox
    {
        get
        {
            return _boundingbox;
        }
        set
        {
            _boundingbox = value;
        }
    }

    /// <summary>
    /// The matrix of the PdfTextObject, holding the A, B, C, D, E, F values.
    /// By convention the whole matrix is: [[A, B, 0], [C, D, 0], [E, F, 1]].
    /// </summary>
    [JsonProperty]
    public MatrixStruct Matrix
    {
        get
        {
            return _matrix;
        }
        internal set
        {
            _matrix = value;
        }
    }

    /// <summary>
    /// The starting point of operators and operands in the PDF file.
    /// </summary>
    [JsonProperty]
    public int ContentStart { get; set; }

    /// <summary>
    /// The text of the PdfTextObject.
    /// </summary>
    [JsonProperty]
    public string Contents
    {
        get
        {
            return _contents;
        }
        set
        {
            _contents = value;
            // Edits reach the document only when both DocumentId and Document are set. A detached
            // object just stores the value. The same rule holds for every setter below that calls
            // UpdateTextObject.
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// The fill color of the text.
    /// </summary>
    [JsonProperty]
    public Color FillColor
    {
        get
        {
            return _fillColor;
        }
        set
        {
            _fillColor = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// The stroke color of the text.
    /// </summary>
    [JsonProperty]
    public Color StrokeColor
    {
        get
        {
            return _strokeColor;
        }
        set
        {
            _strokeColor = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// The font of the text.
    /// </summary>
    public IDocumentFontObject Font => _font;

    /// <summary>
    /// The font of the text as a PdfFont.
    /// </summary>
    [JsonProperty]
    public PdfFont pdffont
    {
        // This is the same instance as Font, cast to PdfFont. It is null until a font is assigned.
        get
        {
            return (PdfFont) Font;
        }
        set
        {
            _font = value;
        }
    }

    /// <summary>
    /// The size of the PdfTextObject in PDF Units.
    /// </summary>
    [JsonProperty]
    public float FontSize
    {
        get
        {
            return _fontsize;
        }
        set
        {
            _fontsize = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// Indicates if the font appearance is bold
    /// </summary>
    public bool IsBold
    {
        get
        {
            return _isBold;
        }
        set
        {
            _isBold = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// Indicates if the font appearance is italic
    /// </summary>
    public bool IsItalic
    {
        get
        {
            return _isItalic;
        }
        set
        {
            _isItalic = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// Text rendering mode.
    /// </summary>
    [JsonProperty]
    public TextRenderModes RenderMode
    {
        get
        {
            return _renderMode;
        }
        set
        {
            _renderMode = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// The Horizontal and Vertical scaling respectively as float percentage. For example a vertical scale equal to 0.5 results in a half-sized PdfTextObject.
    /// </summary>
    public PointF Scale
    {
        get
        {
            return _scale;
        }
        set
        {
            _scale = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// A point representing the Horizontal and Vertical offsets.
    /// </summary>
    public PointF Translate
    {
        get
        {
            return _translate;
        }
        set
        {
            _translate = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// Rotation angle in degrees.
    /// </summary>
    public double Rotation
    {
        get
        {
            return _rotation;
        }
        set
        {
            _rotation = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateTextObject(DocumentId, this);
            }
        }
    }

    [JsonConstructor]
    internal PdfTextObject()
    {
    }

    /// <summary>
    /// Contents and FontSize go through their setters, but DocumentId and Document are still null
    /// here, so no document update is made.
    /// </summary>
    internal PdfTextObject(string contents, double x, double y, PdfT1FontLatin font, float fontsize)
    {
        Contents = contents;
        FontSize = fontsize;
        pdffont = new PdfFont((IDocumentFontObject)font);
        // E and F carry the placement. For example, x = 72 and y = 700 put the text origin at (72,
        // 700) with no scale or rotation.
        Matrix = new MatrixStruct
        {
            A = 1d,
            B = 0d,
            C = 0d,
            D = 1d,
            E = x,
            F = y
        };
    }

    /// <summary>
    /// The partial copy constructor.
    /// </summary>
    internal PdfTextObject(IPdfTextObject imageObject)
    {
        // This copies Document as well, so the copy is attached whenever the source was. Backing
        // fields are written directly, so no update is pushed to the document while copying. The
        // font is wrapped in a new PdfFont rather than shared.
        DocumentId = imageObject.DocumentId;
        ObjNum = imageObject.ObjNum;
        PageIndex = imageObject.PageIndex;
        Document = imageObject.Document;
        BoundingBox = imageObject.BoundingBox;
        _fillColor = imageObject.FillColor;
        _strokeColor = imageObject.StrokeColor;
        _contents = imageObject.Contents;
        ContentStart = imageObject.ContentStart;
        _scale = imageObject.Scale;
        _translate = imageObject.Translate;
        _rotation = imageObject.Rotation;
        Matrix = imageObject.Matrix;
        _font = new PdfFont((IPdfFont)imageObject.Font);
        _fontsize = imageObject.FontSize;
    }

    /// <summary>
    /// The partial copy constructor.
    /// </summary>
    internal PdfTextObject(IDocumentTextObject pdfTextObject)
    {
        // Document is not copied, so the result stays detached until Document is assigned. IsBold,
        // IsItalic and RenderMode are not copied either and keep their defaults.
        DocumentId = pdfTextObject.DocumentId;
        ObjNum = pdfTextObject.ObjNum;
        PageIndex = pdfTextObject.PageIndex;
        BoundingBox = pdfTextObject.BoundingBox;
        _fillColor = pdfTextObject.FillColor;
        _strokeColor = pdfTextObject.StrokeColor;
        _contents = pdfTextObject.Contents;
        ContentStart = pdfTextObject.ContentStart;
        _scale = pdfTextObject.Scale;
        _translate = pdfTextObject.Translate;
        _rotation = pdfTextObject.Rotation;
        Matrix = pdfTextObject.Matrix;
        _font = new PdfFont(pdfTextObject.Font);
        _fontsize = pdfTextObject.FontSize;
    }

    /// <summary>
    /// Provides collection of characters in the PdfTextObject.
    /// </summary>
    public IDocumentCharCollection GetChars()
    {
        // A detached object returns null here, not an empty collection.
        if (DocumentId != null && Document != null)
        {
            return Document.GetCharacters(DocumentId, this);
        }
        return null;
    }

    public string ToJson()
    {
        // With TypeNameHandling.Auto, a $type entry is written only where the runtime type differs
        // from the declared type. Reading the JSON back needs the same setting to restore those
        // types.
        JsonSerializerSettings val = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            Formatting = Formatting.Indented
        };
        string result = JsonConvert.SerializeObject(this, val);
        return result;
    }
}
