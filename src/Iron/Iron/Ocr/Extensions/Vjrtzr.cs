/*
 * Holds a page's width, height, paper size, page index, margins and crop height and width. The
 * constructors fill most of these values, and only the margins can change afterwards. Constructors
 * that take only a height and a width treat them as crop dimensions and derive Height and Width
 * from them through vjrtyk.shsgka. If no crop value above the vjruap.xybvfl(1) threshold was
 * stored, the crop properties are computed from Height or Width through vjrtyk.shsgjz.
 */
namespace Iron.Ocr.Extensions
{
    using EvtaLiaware.Abstractions.Absolute;
    using EvtaLiaware.Abstractions.Pdf;
    using System;
    using System.ComponentModel;

    internal class vjrtzr : vjrtzq, IDocumentPage<vjrtyn>, IPageContainer
    {
        private double m_Height;
        /// <summary>
        /// This is the stored crop height. A value not above the threshold, including the default
        /// 0, makes yagswc fall back to a value derived from Height.
        /// </summary>
        private double m_cropHeight;
        private double m_cropWidth;
        private vjrtzy m_paperSize;
        private double m_Width;
        private int m_PageIndex;
        private double m_MarginLeft;
        private double m_MarginRight;
        private double m_MarginTop;
        private double m_MarginBottom;

        /// <summary>
        /// Every field keeps its default, so the sizes, margins and page index are 0 and both crop
        /// properties are derived from a Height and Width of 0.
        /// </summary>
        internal vjrtzr()
        {
        }

        [Browsable(false), Bindable(false), EditorBrowsable(EditorBrowsableState.Never)]
        internal vjrtzr(int pageIndex, double width, double height, vjrtzy paperSize)
        {
            this.PageIndex = pageIndex;
            this.Height = height;
            this.Width = width;
            this.yagswa = paperSize;
        }

        /// <summary>
        /// Height and width are stored as given, and the crop values are kept separately. A crop
        /// value not above the threshold still falls back to the derived one, and PageIndex stays
        /// 0.
        /// </summary>
        internal vjrtzr(double height, double width, double cropHeight, double cropWidth, vjrtzy paperSize)
        {
            this.Height = height;
            this.Width = width;
            this.yagswc = cropHeight;
            this.yagswb = cropWidth;
            this.yagswa = paperSize;
        }

        internal vjrtzr(double height, double width, vjrtzy paperSize)
        {
            this.yagswc = height;
            this.yagswb = width;
            // The crop height must be stored first because Height is computed from the yagswc
            // getter. If the given height is not above the threshold, that getter falls back to
            // shsgjz of Height, which is still 0 at this point.
            this.Height = vjrtyk.shsgka(this.yagswc);
            this.Width = vjrtyk.shsgka(this.yagswb);
            this.yagswa = paperSize;
        }

        /// <summary>
        /// This works like the previous constructor and also sets PageIndex.
        /// </summary>
        internal vjrtzr(double height, double width, vjrtzy paperSize, int pageIndex)
        {
            this.yagswc = height;
            this.yagswb = width;
            this.Height = vjrtyk.shsgka(this.yagswc);
            this.Width = vjrtyk.shsgka(this.yagswb);
            this.yagswa = paperSize;
            this.PageIndex = pageIndex;
        }

        public double Height
        {
            get
            {
                return this.m_Height;
            }
            private set
            {
                this.m_Height = value;
            }
        }

        public vjrtzy yagswa
        {
            get
            {
                return this.m_paperSize;
            }
            private set
            {
                this.m_paperSize = value;
            }
        }

        public double yagswc
        {
            get
            {
                // The comparison is negated, so NaN also takes the fallback, because any
                // comparison with NaN is false. For example, with m_cropHeight at 0 this returns
                // vjrtyk.shsgjz(Height).
                if (!(this.m_cropHeight > vjruap.xybvfl(1)))
                {
                    return vjrtyk.shsgjz(this.Height);
                }
                return this.m_cropHeight;
            }
            private set
            {
                this.m_cropHeight = value;
            }
        }

        public double yagswb
        {
            get
            {
                if (!(this.m_cropWidth > vjruap.xybvfl(1)))
                {
                    return vjrtyk.shsgjz(this.Width);
                }
                return this.m_cropWidth;
            }
            private set
            {
                this.m_cropWidth = value;
            }
        }

        public double Width
        {
            get
            {
                return this.m_Width;
            }
            private set
            {
                this.m_Width = value;
            }
        }

        public int PageIndex
        {
            get
            {
                return this.m_PageIndex;
            }
            private set
            {
                this.m_PageIndex = value;
            }
        }

        /// <summary>
        /// The margins are the only size values with public setters. No constructor sets them, so
        /// each starts at 0.
        /// </summary>
        public double MarginLeft
        {
            get
            {
                return this.m_MarginLeft;
            }
            set
            {
                this.m_MarginLeft = value;
            }
        }

        public double MarginRight
        {
            get
            {
                return this.m_MarginRight;
            }
            set
            {
                this.m_MarginRight = value;
            }
        }

        public double MarginTop
        {
            get
            {
                return this.m_MarginTop;
            }
            set
            {
                this.m_MarginTop = value;
            }
        }

        public double MarginBottom
        {
            get
            {
                return this.m_MarginBottom;
            }
            set
            {
                this.m_MarginBottom = value;
            }
        }

        public vjrtyn ObjectModel
        {
            get
            {
                throw new NotImplementedException(vjruao.xybvff(77175));
            }
        }

        public string yagswd
        {
            get
            {
                throw new NotImplementedException(vjruao.xybvff(77238));
            }
        }

        public vjrtwc yagswe
        {
            get
            {
                throw new NotImplementedException(vjruao.xybvff(77298));
            }
        }

        public IDocumentCharCollection yagsvy
        {
            get
            {
                throw new NotImplementedException(vjruao.xybvff(76349));
            }
        }

        public vjrtwc yagsvz
        {
            get
            {
                throw new NotImplementedException(vjruao.xybvff(76415));
            }
        }

        public void wcihuv(double left, double right, double top, double bottom, vjrtzw paperSizeType = vjrtzw.knwuqj)
        {
            throw new NotImplementedException(vjruao.xybvff(76420));
        }

        public void wcihuw(double width, double height, vjrtzw paperSizeType = vjrtzw.knwuqj)
        {
            throw new NotImplementedException(vjruao.xybvff(76482));
        }

        public void wcihux(double croppedWidth, double croppedHeight, double xOffset, double yOffset)
        {
            throw new NotImplementedException(vjruao.xybvff(76552));
        }
    }
}
