/*
 * Builds a product description from another ueubza. It copies that object's assembly, timestamp
 * and five detail strings once at construction, but replaces the product name with a fixed string
 * from ueuctb.gpdtli. The source's own name stays readable through gncynp. Because values are
 * copied, later changes to the source do not show here.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class ueucjx : ueubza
    {
        private readonly Assembly assembly;
        private readonly DateTime timestamp;
        private readonly string productName;
        private readonly string sourceProductName;
        private readonly string firstDetail;
        private readonly string secondDetail;
        private readonly string thirdDetail;
        private readonly string fourthDetail;
        private readonly string fifthDetail;

        public Assembly odfkmo
        {
            get { return assembly; }
        }

        public DateTime odfkmp
        {
            get { return timestamp; }
        }

        public string odfkmq
        {
            get { return productName; }
        }

        public string gncynp
        {
            get { return sourceProductName; }
        }

        public string odfkmr
        {
            get { return firstDetail; }
        }

        public string odfkms
        {
            get { return secondDetail; }
        }

        public string odfkmt
        {
            get { return thirdDetail; }
        }

        public string odfkmu
        {
            get { return fourthDetail; }
        }

        public string odfkmv
        {
            get { return fifthDetail; }
        }

        public ueucjx(ueubza productInfo)
        {
            assembly = productInfo.odfkmo;
            // Read once here, so odfkmp keeps the time of construction even when the source, like
            // ueucjy, reports a fresh time on every read.
            timestamp = productInfo.odfkmp;
            productName = ueuctb.gpdtli(47499);
            // The source's name is kept apart so callers can still see it after odfkmq was
            // replaced above.
            sourceProductName = productInfo.odfkmq;
            firstDetail = productInfo.odfkmr;
            secondDetail = productInfo.odfkms;
            thirdDetail = productInfo.odfkmt;
            fourthDetail = productInfo.odfkmu;
            fifthDetail = productInfo.odfkmv;
        }
    }
}
