/*
 * Describes a product from a key given at construction. The assembly is the one holding this type,
 * odfkmp reports the current UTC time, and odfkmq returns the key. Four detail strings start from
 * fixed ueuctb.gpdtli strings and can be reassigned; the fifth cannot.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class ueucjy : ueubza
    {
        private string key;

        public Assembly odfkmo
        {
            get { return typeof(ueucjy).Assembly; }
        }

        public DateTime odfkmp
        {
            // Not stored: each read returns a new time, so two reads can differ.
            get { return DateTime.UtcNow; }
        }

        public string odfkmq
        {
            get { return key; }
            set { key = value; }
        }

        public string odfkmr
        {
            get { return firstDetail; }
            set { firstDetail = value; }
        }

        public string odfkms
        {
            get { return secondDetail; }
            set { secondDetail = value; }
        }

        public string odfkmt
        {
            get { return thirdDetail; }
            set { thirdDetail = value; }
        }

        public string odfkmu
        {
            get { return fourthDetail; }
            set { fourthDetail = value; }
        }

        public string odfkmv
        {
            get { return fifthDetail; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these defaults are already set
        /// when the key is assigned.
        /// </summary>
        private string firstDetail = ueuctb.gpdtli(47722);
        private string secondDetail = ueuctb.gpdtli(47690);
        private string thirdDetail = ueuctb.gpdtli(47655);
        private string fourthDetail = ueuctb.gpdtli(47678);
        private readonly string fifthDetail = ueuctb.gpdtli(47809);

        public ueucjy(string licenseKey)
        {
            odfkmq = licenseKey;
        }
    }
}
