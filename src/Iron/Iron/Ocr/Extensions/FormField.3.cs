/*
 * Describes one form field of a document: its page, short and full names, annotation index, type
 * as an rdlfnp value, and placement as X, Y, Width and Height. The constructors set each of these
 * once, and afterwards they are only read, since the setters are private. The document id is kept
 * so the field stays tied to its document. The first constructor takes edge coordinates and
 * derives the size, and the second takes position and size directly.
 */
using System;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal partial class FormField : rdlfnq
    {
        internal readonly IPdfDocumentId documentId;

        private int pageIndex;

        private string name;

        private string fullName;

        private int annotationIndex;

        private rdlfnp fieldType;

        private double width;

        private double height;

        private double x;

        private double y;

        public IPdfDocumentId DocumentId
        {
            get
            {
                return documentId;
            }
        }

        /// <summary>
        /// Printing a field yields its Value text rather than its name.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }

        public int PageIndex
        {
            get
            {
                return pageIndex;
            }

            private set
            {
                pageIndex = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            private set
            {
                name = value;
            }
        }

        public string FullName
        {
            get
            {
                return fullName;
            }

            private set
            {
                fullName = value;
            }
        }

        public int AnnotationIndex
        {
            get
            {
                return annotationIndex;
            }

            private set
            {
                annotationIndex = value;
            }
        }

        public rdlfnp FieldType
        {
            get
            {
                return fieldType;
            }

            private set
            {
                fieldType = value;
            }
        }

        public double Width
        {
            get
            {
                return width;
            }

            private set
            {
                width = value;
            }
        }

        public double Height
        {
            get
            {
                return height;
            }

            private set
            {
                height = value;
            }
        }

        public double X
        {
            get
            {
                return x;
            }

            private set
            {
                x = value;
            }
        }

        public double Y
        {
            get
            {
                return y;
            }

            private set
            {
                y = value;
            }
        }

        /// <summary>
        /// X takes the left edge and Y the top edge. Width and Height are absolute differences, so
        /// they come out positive whichever way the edges are ordered. Example: left 100, right
        /// 250, top 700 and bottom 680 give X 100, Y 700, Width 150 and Height 20. Swapping left
        /// and right keeps Width 150 but makes X 250.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public FormField(IPdfDocumentId documentId, int pageIndex, string fullName, string name, int annotationIndex, int fieldType, double left, double right, double top, double bottom)
        {
            this.documentId = documentId ?? throw new ArgumentNullException(rdlfrj.ifhtly(2446), rdlfrj.ifhtly(1640));
            PageIndex = pageIndex;
            Name = name;
            FullName = fullName;
            AnnotationIndex = annotationIndex;
            // Casting an int to an enum does not check range, so an unknown type code is kept as a
            // raw rdlfnp value.
            FieldType = (rdlfnp)fieldType;
            X = left;
            Y = top;
            Width = Math.Abs(right - left);
            Height = Math.Abs(top - bottom);
        }

        /// <summary>
        /// Takes position and size as given, without Math.Abs, so a negative width or height passes
        /// through. FullName gets the same value as Name.
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public FormField(IPdfDocumentId documentId, int pageIndex, string name, int annotationIndex, int fieldType, double x, double y, double width, double height)
        {
            this.documentId = documentId ?? throw new ArgumentNullException(rdlfrj.ifhtly(1591), rdlfrj.ifhtly(1566));
            this.documentId = documentId;
            PageIndex = pageIndex;
            Name = name;
            FullName = name;
            AnnotationIndex = annotationIndex;
            FieldType = (rdlfnp)fieldType;
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}
