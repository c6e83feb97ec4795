using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.Serialization;
using EvtaLiaware;
using IronOcr.Exceptions;
using EvtaLiaware.Abstractions.Pdf;
using Color = System.Drawing.Color;

namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary>
        /// Text derived from OCR result
        /// </summary>
        public abstract class OcrResultTextElement : OcrResultElement, IDocumentTextObject
        {
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] OcrResult.TextFlow textDirection;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] string rawText;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] double confidence;

            /// <summary>
            /// Number is assigned by OcrResult's counters and counts across the whole document,
            /// starting at 1.
            /// </summary>
            [JsonProperty( "Number" )]
            internal int Number;

            [DebuggerBrowsable( DebuggerBrowsableState.Never )] uint pageIndex;

            /// <summary>
            /// For internal use mainly.
            /// The direction text flows in other words - changes how the OCR algorithm interprets the image
            /// </summary>
            [JsonProperty]
            public OcrResult.TextFlow TextDirection
            {
                get => textDirection;
                internal set => textDirection = value;
            }

            /// <summary>
            /// Gets the searchable text.
            /// </summary>
            [JsonProperty]
            public string Text
            {
                // Encoding fix-ups are applied on every read; the setter stores the text
                // unmodified.
                get => License.FixTextEncodings(RawText);
                set => RawText = value;
            }
            
            /// <summary>   Raw text from the hidden layer </summary>
            [JsonIgnore]
            internal string RawText
            {
                get => rawText;
                set => rawText = value;
            }

            /// <summary>
            /// Gets the confidence of this result
            /// </summary>
            [JsonProperty]
            public virtual double Confidence
            {
                get => confidence;
                internal set => confidence = value;
            }


            /// <inheritdoc />
            public override string ToString()
            {
                return Text;
            }

            public object Clone()
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// The ObjectHolder containing this object
            /// </summary>
            public uint PageIndex { get => pageIndex; set => pageIndex = value; }

            /// <summary>
            /// This is not used. Getter returns null, setter will throw an exception if used.
            /// </summary>
            [JsonIgnore]
            public IDocumentId PdfDocumentId { get => null; set => throw new IronOcrProductException("Parameter does not currently apply to IronOCR"); }

            /// <summary>
            /// Used internally as a generic identifier. Do not use in consumer code. Will be renamed.
            /// </summary>
            [JsonIgnore]
            public uint ObjNum { get => (uint)Number; set => throw new IronOcrProductException("Parameter does not currently apply to IronOCR"); }

            /// <summary>
            /// Gets/sets the <see cref="Text"/> associated with this IRect.
            /// </summary>
            [JsonIgnore]
            public string Contents { get => Text; set => throw new IronOcrProductException("Parameter does not currently apply to IronOCR"); }

            /// <summary>
            /// Gets/sets the leftmost x value.
            /// Does not currently apply to IronOCR, setter will throw an exception if used.
            /// </summary>
            [JsonIgnore]
            public double Left { get => X; set => throw new IronOcrProductException("Parameter does not currently apply to IronOCR"); }

            /// <summary>
            /// Gets / sets the rightmost x value.
            /// Does not currently apply to IronOCR, setter will throw an exception if used.
            /// </summary>
            [JsonIgnore]
            public double Right { get => X + Width; set => throw new IronOcrProductException("Parameter does not currently apply to IronOCR"); }

            /// <summary>
            /// Gets / sets the top y value, measured from the bottom of the page.
            /// Does not currently apply to IronOCR, setter will throw an exception if used.
            /// </summary>
            [JsonIgnore]
            public double Top { get => ParentPage.Height - Y; set => throw new IronOcrProductException("Parameter does not currently apply to IronOCR"); }

            /// <summary>
            /// Gets / sets the bottom y value, measured from the bottom of the page.
            /// Does not currently apply to IronOCR, setter will throw an exception if used.
            /// </summary>
            [JsonIgnore]
            public double Bottom { get => Top - Height; set => throw new IronOcrProductException("Parameter does not currently apply to IronOCR"); }

            /// <summary>
            /// This is not used. Description of color unique to PDF documents.
            /// </summary>
            [JsonIgnore]
            public Color Color { get => Color.Black; set => throw new IronOcrProductException("Parameter does not currently apply to IronOCR"); }

            /// <summary>
            /// Gets the bounding box of this element. Setter not supported.
            /// </summary>
            [JsonIgnore]
            public RectangleF BoundingBox 
            {
                get => new RectangleF( X, Y, Width, Height );
                set => throw new NotImplementedException();
            }

            /// <summary>
            /// This is not used. Transformation not supported by this library. Getter returns an identity scale, setting will throw exception.
            /// </summary>
            [JsonIgnore]
            public PointF Scale 
            { 
                get => new(1,1); 
                set => throw new NotImplementedException();
            } 

            /// <summary>
            /// This is not used. Transformation not supported by this library. Getter returns an empty value, setting will throw exception.
            /// </summary>
            [JsonIgnore]
            public PointF Translate 
            {
                get => new(0,0);
                set => throw new NotImplementedException();
            }

            /// <summary>
            /// This is not used. Transformation not supported by this library. Getter returns an empty value.
            /// </summary>
            [JsonIgnore]
            public MatrixStruct Matrix => matrix;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )]
            private readonly MatrixStruct matrix = new MatrixStruct(); // Does nothing

            /// <summary>
            /// This is not used. Description of font unique to PDF documents.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public IDocumentFontObject Font => throw new NotImplementedException();

            /// <summary>
            /// This is not used. Description of font unique to PDF documents. Not supported.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public float FontSize { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

            /// <summary>
            /// This is not used. Description of font unique to PDF documents.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public TextRenderModes RenderMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

            /// <summary>
            /// This is not used.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public IDocumentId DocumentId { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

            /// <summary>
            /// This is not used. Description of color unique to PDF documents.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public Color FillColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

            /// <summary>
            /// This is not used. Description of color unique to PDF documents.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public Color StrokeColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

            /// <summary>
            /// This is not used. Gets / sets whether this object is bold.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public bool IsBold { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

            /// <summary>
            /// This is not used. Gets / sets whether this object is italic.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public bool IsItalic { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }


            /// <summary>
            /// This is not used. Gets the content start location of this element.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public int ContentStart { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

            /// <summary>
            /// This is not used. Gets or sets the rotation of this object.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public double Rotation { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

            /// <summary>
            /// This is not used. Is the Z-Order of this object.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public EvtaLiaware.Abstractions.RelativeZOrder ZOrder { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

            /// <summary>
            /// This is not used. Gets or sets the Z parameter of this object.
            /// </summary>
            [Browsable( false )]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            [JsonIgnore]
            public long ZPosition { get => throw new NotImplementedException(); set => throw new NotImplementedException(); } 

            protected OcrResultTextElement()
            {
            }
        }
    }
}
