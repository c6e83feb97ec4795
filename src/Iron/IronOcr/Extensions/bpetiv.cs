/*
 * Describes an unmanaged byte image placed at a position. It stores left, top, width, height, a
 * bpetqf mode and the image, then passes all six to wanmqo on a non-null target. Every public
 * constructor chains to the private one, which runs bpetnu.rkrqxt on the image and stores it
 * before any position is set. The position-only constructors take width and height from the
 * image's bbgfzo and bbgfza, while the rectangle constructors take all four values from the
 * rectangle.
 */
namespace IronOcr.Extensions
{
    internal sealed class bpetiv : bpetpr, bpetkt
    {
        /// <summary>
        /// Readonly, so the image is fixed at construction; the position, size and mode can still
        /// be changed through their setters.
        /// </summary>
        private readonly bpettw<byte> image;
        private bpetqf mode;
        private double height;
        private double width;
        private double x;
        private double y;
        /// <summary>
        /// Uses bpetqf.NoChange as the mode.
        /// </summary>
        public bpetiv(double left, double top, bpettw<byte> unmanagedImage) : this(left, top, bpetqf.NoChange, unmanagedImage)
        {
        }
        public bpetiv(double left, double top, bpetqf imageMode, bpettw<byte> unmanagedImage) : this(unmanagedImage)
        {
            jwuxiv = left;
            jwuxiw = top;
            // Reads the image field, which is safe only because the chained private constructor
            // has already assigned it.
            jwuxiu = image.bbgfzo;
            jwuxit = image.bbgfza;
            jwuxis = imageMode;
        }
        public bpetiv(bpetxi croppingRectangle, bpettw<byte> unmanagedImage) : this(croppingRectangle, bpetqf.NoChange, unmanagedImage)
        {
        }
        public bpetiv(bpetxi croppingRectangle, bpetqf imageMode, bpettw<byte> unmanagedImage) : this(unmanagedImage)
        {
            // Runs bpetnu.rkrqxt on the rectangle before any of its members are read.
            bpetnu.rkrqxt("croppingRectangle", croppingRectangle);
            jwuxiv = croppingRectangle.jmoonx;
            jwuxiw = croppingRectangle.jmoony;
            jwuxiu = croppingRectangle.jmoonw;
            jwuxit = croppingRectangle.jmoonr;
            jwuxis = imageMode;
        }
        private bpetiv(bpettw<byte> unmanagedImage)
        {
            bpetnu.rkrqxt("unmanagedImage", unmanagedImage);
            image = unmanagedImage;
        }
        public bpetqf jwuxis
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }
        public double jwuxit
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        public double jwuxiu
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        public double jwuxiv
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }
        public double jwuxiw
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }
        void bpetkt.ywoepl(bpetgl target)
        {
            if (target != null)
            {
                // The image goes last, after the mode, which differs from the constructors, where
                // it is the final parameter.
                target.wanmqo(jwuxiv, jwuxiw, jwuxiu, jwuxit, jwuxis, image);
            }
        }
    }
}
