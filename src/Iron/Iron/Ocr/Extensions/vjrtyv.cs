/*
 * Holds one element placed on a PDF page: its document id, page and object indexes, name, text,
 * bounding rectangle, colour and a flag, each kept in a plain field behind a property. The four
 * integer coordinate properties do not keep their own copies. They read and write X, Y, Width and
 * Height directly on the bounds rectangle, so those properties and the rectangle always agree.
 */
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    internal class vjrtyv : vjruam
    {
        private int objectIndex;
        private IDocumentId documentId;
        private int pageIndex;
        private Rectangle bounds;
        private Color color;
        private string text;
        private string name;
        private bool flag;
        private readonly int fixedNumber;
        private readonly string fixedName;
        private readonly string fixedText;
        /// <summary>
        /// Leaves the document id and bounds null, so all four coordinate getters return -1 until a
        /// rectangle or a coordinate is set.
        /// </summary>
        public vjrtyv(int page, string nameValue, string textValue)
        {
            drwbbs = page;
            drwbca = nameValue;
            drwbbz = textValue;
        }

        /// <summary>
        /// The area is stored as the same Rectangle object, so later coordinate writes through this
        /// instance also change the caller's rectangle.
        /// </summary>
        public vjrtyv(IDocumentId document, int page,int index, string nameValue, string textValue, Rectangle area,
            Color colorValue, bool flagValue)
        {
            drwbbr = document;
            drwbbs = page;
            drwbbq = index;
            drwbca = nameValue;
            drwbbz = textValue;
            drwbbx = area;
            drwbby = colorValue;
            drwbcb = flagValue;
        }

        public int drwbbq
        {
            get
            {
                return objectIndex;
            }

            set
            {
                objectIndex = value;
            }
        }

        public IDocumentId drwbbr
        {
            get
            {
                return documentId;
            }

            set
            {
                documentId = value;
            }
        }

        public int drwbbs
        {
            get
            {
                return pageIndex;
            }

            set
            {
                pageIndex = value;
            }
        }

        /// <summary>
        /// Returns -1 when no rectangle exists, which marks a missing position rather than a real
        /// coordinate; a rectangle at X = 10 returns 10.
        /// </summary>
        public int drwbbt
        {
            get
            {
                return drwbbx?.X ?? -1;
            }

            // When no rectangle exists yet, a default Rectangle is created first, so the other
            // three sides keep that Rectangle's default values.
            set
            {
                if (drwbbx == null) drwbbx = new Rectangle();
                drwbbx.X = value;
            }
        }

        public int drwbbu
        {
            get
            {
                return drwbbx?.Y ?? -1;
            }

            // Same lazy creation as the X setter: it sets Y on a new default rectangle if none
            // exists.
            set
            {
                if (drwbbx == null) drwbbx = new Rectangle();
                drwbbx.Y = value;
            }
        }

        public int drwbbv
        {
            get
            {
                return drwbbx?.Width ?? -1;
            }

            // Writes straight into the shared bounds object, creating it first when it is null.
            set
            {
                if (drwbbx == null) drwbbx = new Rectangle();
                drwbbx.Width = value;
            }
        }

        public int drwbbw
        {
            get
            {
                return drwbbx?.Height ?? -1;
            }

            // Creates a rectangle on first write, as the other coordinate setters do.
            set
            {
                if (drwbbx == null) drwbbx = new Rectangle();
                drwbbx.Height = value;
            }
        }

        public Rectangle drwbbx
        {
            get
            {
                return bounds;
            }
            set
            {
                bounds = value;
            }
        }

        public Color drwbby
        {
            get
            {
                return color;
            }

            set
            {
                color = value;
            }
        }

        public string drwbbz
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        public string drwbca
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public bool drwbcb
        {
            get
            {
                return flag;
            }

            set
            {
                flag = value;
            }
        }

        public int cfbxuu
        {
            get { return fixedNumber; }
        }

        public string cfbxuv
        {
            get { return fixedName; }
        }

        public string cfbxuw
        {
            get { return fixedText; }
        }

    }
}
