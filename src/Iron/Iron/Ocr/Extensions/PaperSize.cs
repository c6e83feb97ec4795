/*
 * Holds a paper size as an id, a kind of type rdlfnt, a Width and Height, and a ScaledWidth and
 * ScaledHeight, all set only through constructors. A scaled value stored above the threshold from
 * rdlfrk.ifhtme(1) is returned as stored. Otherwise the getters derive it from Width or Height
 * with rdlfoq.rjjrvl. One constructor works the other way, deriving Width and Height from scaled
 * values with rdlfoq.rjjrvm.
 */
namespace Iron.Ocr.Extensions
{
    internal class PaperSize : rdlfnl
    {
        private double scaledWidth;

        private double scaledHeight;

        private double width;

        private rdlfnt kind;

        private double height;

        private int id;
        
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

        public rdlfnt Kind
        {
            get
            {
                return kind;
            }

            private set
            {
                kind = value;
            }
        }

        public double ScaledWidth
        {
            get
            {
                // The negated comparison also sends NaN to the derived branch, since any
                // comparison with NaN is false.
                if (!(scaledWidth > rdlfrk.ifhtme(1)))
                {
                    return rdlfoq.rjjrvl(Width);
                }
                return scaledWidth;
            }

            private set
            {
                scaledWidth = value;
            }
        }

        public double ScaledHeight
        {
            get
            {
                if (!(scaledHeight > rdlfrk.ifhtme(1)))
                {
                    return rdlfoq.rjjrvl(Height);
                }
                return scaledHeight;
            }

            private set
            {
                scaledHeight = value;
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

        public int Id
        {
            get
            {
                return id;
            }

            private set
            {
                id = value;
            }
        }

        internal PaperSize()
        {
        }

        /// <summary>
        /// Height comes before width in the parameters. The scaled fields stay 0, so the scaled
        /// getters judge from 0 whether to derive.
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public PaperSize(int id, double height, double width, rdlfnt kind)
        {
            Id = id;
            Width = width;
            Height = height;
            Kind = kind;
        }

        /// <summary>
        /// Neither this constructor nor the next one sets Id, so it stays 0.
        /// </summary>
        internal PaperSize(double width, double height, double scaledWidth, double scaledHeight, rdlfnt kind)
        {
            Width = width;
            Height = height;
            ScaledWidth = scaledWidth;
            ScaledHeight = scaledHeight;
            Kind = kind;
        }

        internal PaperSize(double scaledWidth, double scaledHeight, rdlfnt kind)
        {
            ScaledWidth = scaledWidth;
            ScaledHeight = scaledHeight;
            // Reading ScaledWidth here goes through its getter: if the stored value is not above
            // the threshold, the getter derives it from Width, which is still 0 at this point.
            Width = rdlfoq.rjjrvm(ScaledWidth);
            Height = rdlfoq.rjjrvm(ScaledHeight);
            Kind = kind;
        }
    }
}
