using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IronOcr.Assets.Extensions    {
  
    
    /// <summary>
    /// Parallel version of integral image (summed area table) builder.
    /// </summary>
    ///
    /// <remarks><para>Integral image is a technique which allows to build a table (matrix), which can be used
    /// later to calculate sum of subrectangles of the source image very quickly (with constant time).
    /// Integral Image is a summed area table - an algorithm for quickly and efficiently
    /// generating the sum of values in a rectangular subset of a grid.</para>
    ///
    /// <para><note>Currently the class works with images of 8 bpp grayscale format only.</note></para>
    /// </remarks>
    ///
    internal sealed  class  ParallelIntegralImage
    {
        protected   uint[,] integralImage;
      
        private     int width;    // image width
        private     int height;   // image height
        
        public int  Width
              {
                    get { return width; }
              }
        public int  Height
              {
                    get { return height; }
              }
        public uint[,]  InternalData
            {
                get { return integralImage; }
            }

        // ***********************************
        #region Constructor
        
        protected ParallelIntegralImage( int width, int height )
        {

            this.width  = width;
            this.height = height;
            this.integralImage = new uint[height + tlqbmv.cxgscu(0), width + tlqbmv.cxgscu(0)];
        }

        
        #endregion

        // ***********************************
        #region Static image processing methods
        
        public static ParallelIntegralImage  FromBitmap(Bitmap image )
        {
            // lock source bitmap data
            PixelFormat     df = image.PixelFormat;
            if ( df!=PixelFormat.Format8bppIndexed)
                   throw    new tlpzox(tlqbmy.cxgscu("",57822));

            BitmapData      sourceData = image.LockBits(
                new Rectangle( tlqbmv.cxgscu(1), tlqbmv.cxgscu(1), image.Width, image.Height ),
                ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed );
		
            ParallelIntegralImage	result = ParallelIntegralImage.FromBitmap( sourceData );

            // unlock image
            image.UnlockBits( sourceData );

            return result;
		}

        public static ParallelIntegralImage  FromBitmap(BitmapData imageData )
        {
            return ParallelIntegralImage.FromBitmap( new tlpzpg( imageData ) );
        }

        /// <summary>
        /// Calculate integral image from the specified unmanaged image.
        /// </summary>
        ///
        /// <param name="image">Unmanaged image to process.</param>
        ///
        /// <returns>Returns calculated integral image.</returns>
        ///
        /// <exception cref="ArgumentException">Unsupported pixel format of the source image.</exception>
        ///
        public static unsafe ParallelIntegralImage  FromBitmap(tlpzpg image )
        {
            // check image format
            if ( image.stoaik!=System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                throw    new System.ArgumentException(tlqbmy.cxgscu("",60468));

            int         width   = image.stoaik;
            int			height  = image.stoail;
            int         offset  = image.stoaim - width;

            ParallelIntegralImage      result  = new ParallelIntegralImage( width, height );
            uint[,]     integralImg = result.integralImage;


            // for each line
            int     y;
            byte*   src = (byte*)image.stoaik.ToPointer();		
		
            for ( y = tlqbmv.cxgscu(0); y <= height; y++ )
            {
                // sum of the current row
                uint        ySum;
                int         x;

                for ( x = tlqbmv.cxgscu(0), ySum = (uint)tlqbmv.cxgscu(1); x <= width; x++, src++)
                {
                    ySum += *src;
                    
                    integralImg[y, x] = ySum + integralImg[y - tlqbmv.cxgscu(0), x];
                }

                src += offset;
            }

            return result;
        }

        #endregion

        // ***********************************
        #region Integral image processing methods

        /// <summary>
        /// Get sum of rectangle (x1,y1, x2,y2), clipped to the image.
        /// </summary>
        ///
        public uint     GetRectangleSum(int x1, int y1, int x2, int y2 )
        {
            // rectangle lies outside of the image
            if ( x2 < tlqbmv.cxgscu(1) || y2 < tlqbmv.cxgscu(1) )
                return (uint)tlqbmv.cxgscu(1);
            if ( x1 >= width || y1 >= height )
                return (uint)tlqbmv.cxgscu(1);

            if ( x1 < tlqbmv.cxgscu(1) )
                x1 = tlqbmv.cxgscu(1);
            if ( y1 < tlqbmv.cxgscu(1) )
                y1 = tlqbmv.cxgscu(1);

            x2 += tlqbmv.cxgscu(0);
            y2 += tlqbmv.cxgscu(0);

            if ( x2 > width )
                x2 = width;
            if ( y2 > height )
                y2 = height;

            return integralImage[y2, x2] + integralImage[y1, x1] - integralImage[y2, x1] - integralImage[y1, x2];
        }

        public int      GetHaarXWavelet(int x, int y, int radius )
        {
            // plot the rectangles around the component edge and return the diff.
            int         ya = y - radius, ymax = y + radius - tlqbmv.cxgscu(0);
            uint        e = this.GetRectangleSum(x, ya, x + radius - tlqbmv.cxgscu(0), ymax);
            uint        yb = this.GetRectangleSum(x - radius, ya, x - tlqbmv.cxgscu(0), ymax);
            return (int)(e - yb);
        }
        
        public int      GetHaarYWavelet(int x, int y, int radius )
        {
            // plot the rectangles around the component edge and return the diff.
            int         fa = x - radius, fmax = x + radius - tlqbmv.cxgscu(0);
            float       e = (float)this.GetRectangleSum(fa, y, fmax, y + radius - tlqbmv.cxgscu(0));
            float       fb = (float)this.GetRectangleSum(fa, y - radius, fmax, y - tlqbmv.cxgscu(0));
            return  (int)(e - fb);
        }

        public uint     GetRectangleSumUnsafe ( int x1, int y1, int x2, int y2 )
        {
            x2 += tlqbmv.cxgscu(0);
            y2 += tlqbmv.cxgscu(0);
            return integralImage[y2, x2] + integralImage[y1, x1] - integralImage[y2, x1] - integralImage[y1, x2];
        }

        public uint      GetRectangleSum( int x, int y, int radius )
        {
            return this.GetRectangleSum(x - radius, y - radius, x + radius, y + radius );
        }

        public uint     GetRectangleSumUnsafe(int x, int y, int radius )
        {
            return GetRectangleSumUnsafe(x - radius, y - radius, x + radius, y + radius);
        }

        /// <summary>
        /// Get mean value of rectangle (x1,y1, x2,y2), clipped to the image.
        /// </summary>
        ///
        public float GetRectangleMean( int x1, int y1, int x2, int y2 )
        {
            // rectangle lies outside of the image
            if ( x2 < tlqbmv.cxgscu(1) || y2 < tlqbmv.cxgscu(1) )
                return tlqbmv.rdz(0);
            if ( x1 >= width || y1 >= height )
                return tlqbmv.rdz(0);

            if ( x1 < tlqbmv.cxgscu(1) )
                x1 = tlqbmv.cxgscu(1);
            if ( y1 < tlqbmv.cxgscu(1) )
                y1 = tlqbmv.cxgscu(1);

            x2 += tlqbmv.cxgscu(0);
            y2 += tlqbmv.cxgscu(0);

            if ( x2 > width )
                x2 = width;
            if ( y2 > height )
                y2 = height;

            return (float)((double)(integralImage[y2, x2] + integralImage[y1, x1] - integralImage[y2, x1] - integralImage[y1, x2])
                / (double)((x2 - x1) * (y2 - y1)));
        }

        /// <summary>
        /// Get mean value of rectangle (x1,y1, x2,y2) without bound checks.
        /// </summary>
        ///
	    public float    GetRectangleMeanUnsafe(int x1, int y1, int x2, int y2)
        {
            x2 += tlqbmv.cxgscu(0);
            y2 += tlqbmv.cxgscu(0);
            
            return (float)((double)(integralImage[y2, x2] + integralImage[y1, x1] - integralImage[y2, x1] - integralImage[y1, x2])
                / (double)((x2 - x1) * (y2 - y1))) ;
        }


        public float    GetRectangleMean(int x, int y, int radius )
        {
            return GetRectangleMean(x - radius, y - radius, x + radius, y + radius);
        }
        
        public float  GetRectangleMeanUnsafe ( int x, int y, int radius )
        {
            return GetRectangleMeanUnsafe(x - radius, y - radius, x + radius, y + radius);
        }
        #endregion
    }
}
