using System;
using System.ComponentModel;
using EvtaLiaware;

// ReSharper disable InconsistentNaming

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Holds page dimensions only; the text and structure members of the interface throw
    /// NotSupportedException.
    /// </summary>
    internal class OcrPage : xjirsi, IDocumentPage<xjirrl>
    {
        private double printHeight;
        private double printWidth;
        private double height;
        private xjirsp rotation;
        private double width;
        private int pageIndex;

        /// <summary>      Create a new instance </summary>
        internal OcrPage()
        {
        }

        /// <summary>      Create a new instance </summary>
        /// <param name="pageIndex"> The page index. </param>
        /// <param name="width"> Width </param>
        /// <param name="height"> Height </param>
        /// <param name="rotation"> Rotation </param>
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal OcrPage(int pageIndex, double width, double height, xjirsp rotation)
        {
            PageIndex = pageIndex;
            Height = height;
            Width = width;
            Rotation = rotation;
        }

        /// <summary>  Create new instance </summary>
        /// <param name="height"> Height </param>
        /// <param name="width"> (Required) </param>
        /// <param name="printHeight"> (Optional) </param>
        /// <param name="printWidth"> (Optional) </param>
        /// <param name="rotation"> Rotation </param>
        internal OcrPage(double height, double width, double printHeight, double printWidth, xjirsp rotation)
        {
            Height = height;
            Width = width;
            PrintHeight = printHeight;
            PrintWidth = printWidth;
            Rotation = rotation;
        }

        /// <summary>      Create a new instance </summary>
        /// <param name="printHeight"> Print height </param>
        /// <param name="printWidth"> Print width </param>
        /// <param name="rotation"> Rotation </param>
        internal OcrPage(double printHeight, double printWidth, xjirsp rotation)
        {
            PrintHeight = printHeight;
            PrintWidth = printWidth;
            // Height and Width are derived from the print sizes through the unit conversion, so
            // both pairs are filled.
            Height = xjirri.mfccbw(PrintHeight);
            Width = xjirri.mfccbw(PrintWidth);
            Rotation = rotation;
        }

        /// <summary>      Create a new instance </summary>
        /// <param name="printHeight"> Print height </param>
        /// <param name="printWidth"> Print width </param>
        /// <param name="rotation"> Rotation </param>
        /// <param name="pageIndex"> The page index. </param>
        internal OcrPage(double printHeight, double printWidth, xjirsp rotation, int pageIndex)
        {
            PageIndex = pageIndex;
            PrintHeight = printHeight;
            PrintWidth = printWidth;
            Height = xjirri.mfccbw(PrintHeight);
            Width = xjirri.mfccbw(PrintWidth);
            Rotation = rotation;
        }

        /// <inheritdoc />
        public double Height
        {
            get => height;
            private set => height = value;
        }

        /// <summary>Optional</summary>
        public xjirsp Rotation
        {
            get => rotation;
            private set => rotation = value;
        }

        /// <summary>Required</summary>
        public double PrintHeight
        {
            get
            {
                // A stored print size of 0.01 or less counts as unset and is derived from Height
                // instead; for example, 0 falls back to the converted Height.
                if (printHeight > 1e-2) return printHeight;
                return xjirri.mfccbv(Height);
            }
            private set => printHeight = value;
        }

        /// <summary>Optional</summary>
        public double PrintWidth
        {
            get
            {
                // Same rule as PrintHeight: values of 0.01 or less are replaced by the converted
                // Width.
                if (printWidth > 1e-2) return printWidth;
                return xjirri.mfccbv(Width);
            }
            private set => printWidth = value;
        }

        /// <inheritdoc />
        public double Width
        {
            get => width;
            private set => width = value;
        }

        /// <inheritdoc />
        public int PageIndex
        {
            get => pageIndex;
            private set => pageIndex = value;
        }

        /// <inheritdoc />
        public xjirrl ObjectModel => throw new NotSupportedException();

        /// <inheritdoc />
        public string Text => throw new NotSupportedException();

        /// <inheritdoc />
        public xjirpw Lines => throw new NotSupportedException();

        /// <inheritdoc />
        public IDocumentCharCollection Characters => throw new NotSupportedException();

        /// <inheritdoc />
        public xjirpw Words => throw new NotSupportedException();
    }
}
