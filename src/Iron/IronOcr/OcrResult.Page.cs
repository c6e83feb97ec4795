using EvtaLiaware.Abstractions.Absolute;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Drawing;
using Newtonsoft.Json;
using SixLabors.ImageSharp.Processing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using XRectangle = EvtaLiaware.Drawing.Rectangle;

namespace IronOcr
{
    using System.Diagnostics;

    public partial class OcrResult
    {
        /// <summary>   OCR information from a page of a document. </summary>
        public class Page : OcrResultTextElement, IDocumentPage<LorvaVanPageObjectModel>, IPageContainer
        {
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] double rotation;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] Barcode[] barcodes;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] Table[] tables;

            [JsonProperty( "ContentAreaX" )]
            internal int contentAreaX;
            [JsonProperty( "ContentAreaY" )]
            internal int contentAreaY;
            [JsonProperty( "ContentAreaWidth" )]
            internal int contentAreaWidth;
            [JsonProperty( "ContentAreaHeight" )]
            internal int contentAreaHeight;

            [JsonProperty]
            internal double PdfPointSize = 23.0; // Pdf point size
            
            /// <summary> Contained <see cref="Block"/> </summary>
            [JsonProperty( "Blocks" )]
            [JsonRequired]
            internal List<Block> BlockList = new List<Block>();

            internal Page()
            {
                // A page is its own ParentPage, so members that read ParentPage, such as Top and
                // ToBitmap, also work on a Page.
                ParentPage = this;
            }
            
            /// <summary>   Gets the rotation in degrees, -45 is a 45 degree right slant. </summary>
            [JsonProperty]
            public double Rotation
            {
                get => rotation;
                internal set => rotation = value;
            }

            /// <summary>
            /// Any Barcodes detected in the <see cref="OcrResult.OcrResultElement" />
            /// </summary>
            [JsonProperty]
            public Barcode[] Barcodes
            {
                get => barcodes;
                internal set => barcodes = value;
            }

            /// <summary>
            /// Any tables detected in the document - <see cref="OcrResult.OcrResultElement" />
            /// </summary>
            [JsonIgnore]
            public Table[] Tables
            {
                get => tables;
                internal set => tables = value;
            }

            /// <summary>
            /// Gets the number of words on the page.
            /// </summary>
            [JsonIgnore]
            public int WordCount => Words.Length;
            
            /// <summary>
            /// A zero indexed number denoting order of a page within a document.
            /// </summary>
            [JsonIgnore]
            public int PageNumber => Number;
            
            /// <summary>
            /// Gets the confidence for the page of the OCR result.
            /// Provides confidence score for the page as a probability [0..1].
            /// </summary>
            /// <value>
            /// The average of the word-level confidence values.
            /// </value>
            [JsonIgnore]
            public override double Confidence
            {
                get
                {
                    try
                    {
                        // Average throws InvalidOperationException on an empty sequence (not
                        // divide by zero), so a page with no words reports 1.
                        return Words.Average( word => word.Confidence );
                    }
                    catch
                    {
                        // catch divide by zero possibility
                        return 1;
                    }
                }
            }
            #region Element collections

            internal XRectangle ToPixelRectangle( XRectangle rectangle)
            {
                return new XRectangle( rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, MeasurementUnits.Pixels );
            }

            /// <summary>   Contained <see cref="Block"/> </summary>
            [JsonIgnore]
            public Block[] Blocks => BlockList.ToArray();

            /// <summary>
            /// The collection of paragraphs.
            /// </summary>
            [JsonIgnore]
            public Paragraph[] Paragraphs
            {
                get
                {
                    var paragraphs = new List<Paragraph>();
                    BlockList.ForEach( block => paragraphs.AddRange( block.ParagraphList ) );
                    return paragraphs.ToArray();
                }
            }

            /// <summary>
            /// The collection of lines.
            /// </summary>
            [JsonIgnore]
            public Line[] Lines
            {
                get
                {
                    var words = new List<Line>();
                    Array.ForEach( Paragraphs, paragraph => words.AddRange( paragraph.LineList ) );
                    return words.ToArray();
                }
            }

            /// <summary>
            /// The collection of words.
            /// </summary>
            [JsonIgnore]
            public Word[] Words
            {
                get
                {
                    var words = new List<Word>();
                    Array.ForEach( Lines, line => words.AddRange( line.WordList ) );
                    return words.ToArray();
                }
            }

            /// <summary>
            /// The collection of characters.
            /// </summary>
            [JsonIgnore]
            public Character[] Characters
            {
                get
                {
                    var characters = new List<Character>();
                    Array.ForEach( Words, word => characters.AddRange( word.Characters ) );

                    return characters.ToArray();
                }
            }
            #endregion

            /// <summary>
            /// Gets or sets the region of bitmap that was OCR read. If Content Area Y&lt;0 has param inferred meaning.
            /// </summary>
            /// <value>
            /// The property allows overriding the automatically detected content area for OCR processing.
            /// </value>
            [JsonIgnore]
            public XRectangle ContentArea
            {
                get => new( contentAreaX, contentAreaY, contentAreaWidth, contentAreaHeight, MeasurementUnits.Pixels );
                set
                {
                    contentAreaX = value.X;
                    contentAreaY = value.Y;
                    contentAreaWidth = value.Width;
                    contentAreaHeight = value.Height;
                }
            }

            #region Content area
            /// <summary>
            /// This method gets the <see cref="ContentArea"/> of the page.
            /// </summary>
            /// <param name="Input">The input to look in.</param>
            /// <returns>A bitmap of the content area as an <see cref="EvtaLiaware.Drawing.AnyBitmap"/>.</returns>
            public AnyBitmap ContentAreaToBitmap(OcrInput Input)
            {
                return (AnyBitmap)Input
                    .GetPages() // get images
                    .ToArray()[ Number-1 ].GetWriteableBitmap()
                    .Clone( input => input.Crop( new SixLabors.ImageSharp.Rectangle(ContentArea.X, ContentArea.Y, ContentArea.Width, ContentArea.Height )) );
            }

            /// <summary>
            /// This getter returns the width of the content area.
            /// </summary>
            public double Width => contentAreaWidth;

            /// <summary>
            /// This getter returns the height of the content area.
            /// </summary>
            public double Height => contentAreaHeight;

            /// <summary>
            /// Is equivalent to 0, which is the page index.
            /// </summary>
            public int PageIndex => 0;

            /// <summary>
            /// The <see cref="LorvaVanPageObjectModel"/> parent of this page.
            /// </summary>
            public LorvaVanPageObjectModel ObjectModel => null;

            /// <summary>
            /// This is not supported at this time. The getter throws, there is no setter.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            public double MarginLeft => throw new NotImplementedException();

            /// <summary>
            /// This is not supported at this time. The getter throws, there is no setter.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            public double MarginRight => throw new NotImplementedException();

            /// <summary>
            /// This is not supported at this time. The getter throws, there is no setter.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            public double MarginTop => throw new NotImplementedException();

            /// <summary>
            /// This is not supported at this time. The getter throws, there is no setter.
            /// </summary>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Bindable(false)]
            [IgnoreDataMember]
            public double MarginBottom => throw new NotImplementedException();
            #endregion

        }
    }
}
