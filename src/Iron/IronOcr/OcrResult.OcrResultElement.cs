using Newtonsoft.Json;
using SixLabors.ImageSharp.Processing;
using System.Diagnostics;
using System.Linq;
using EvtaLiaware.Drawing;
using XRectangle = EvtaLiaware.Drawing.Rectangle;

namespace IronOcr
{
    public partial class OcrResult
    {
        /// <summary>
        /// An element of a bitmap that has been OCR'ed by IronOCR.
        /// </summary>
        public abstract class OcrResultElement
        {
            /// <summary>
            /// Gets a cropped bitmap of the OCR result.
            /// </summary>
            /// <param name="Input">The input to look in.</param>
            /// <returns>A bitmap of the content area as an <see cref="EvtaLiaware.Drawing.AnyBitmap"/>.</returns>
            public AnyBitmap ToBitmap(OcrInput Input)
            {
                return
                (AnyBitmap)Input
                    .GetPages() // get images
                    .ToArray()[ ParentPage.Number-1 ]
                    .GetWriteableBitmap()
                    .Clone( input => input.Crop( (SixLabors.ImageSharp.Rectangle)Location )
                    );
            }

            /// <summary>   Gets the width of the result. </summary>
            [JsonIgnore] public int Width => Location.Width;
            /// <summary>   Gets the height of the result. </summary>
            [JsonIgnore] public int Height => Location.Height;
            /// <summary>   Gets the X coordinate of the result. </summary>
            [JsonIgnore] public int X => Location.X;
            /// <summary>   Gets the Y coordinate of the result. </summary>
            [JsonIgnore] public int Y => Location.Y;
            /// <summary>   Gets the location of the result as a <see cref="XRectangle"/>. </summary>
            [JsonProperty] public XRectangle Location 
            {
                get => location;
                internal set => location = value;
            }

            [JsonIgnore]
            internal Page ParentPage;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XRectangle location;

            protected OcrResultElement()
            {
            }
        }
    }
}
