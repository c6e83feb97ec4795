/*
 * Holds one license certificate together with an optional password, a license key and an image
 * region to work on. Every constructor passes the certificate through bavpsc, which stores it and
 * then reads a value out of the certificate's issuer name into lvvptd. bavpsd and bavpse build the
 * image region as an rdlfnj, from a file path or from a stream. The public fields lvvptb, lvvpte
 * and lvvptf are not assigned anywhere in this class.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using EvtaLiaware.Drawing;
using EvtaLiaware;
namespace Iron.Ocr.Classes
{
    internal class rdlfnh
    {


        /// <summary>
        /// Takes a certificate that is already loaded, so lvvpsz and lvvpta keep their default of
        /// null.
        /// </summary>
        public rdlfnh(System.Security.Cryptography.X509Certificates.X509Certificate2
            certificate)
        {
            bavpsc(certificate);
        }

        /// <summary>
        /// Opens the certificate file with Exportable so its private key can be exported later. If
        /// the X509Certificate2 constructor throws (wrong password, unreadable file), no field of
        /// this object is set.
        /// </summary>
        public rdlfnh(string
            licensePath,
            string
            password,
            string
            licenseKey = null)
        {
            bavpsc(new X509Certificate2(licensePath,
               password,
               X509KeyStorageFlags.Exportable));
            lvvpsz = password;
            lvvpta = licenseKey;
        }

        /// <summary>
        /// Does the same as the path constructor, but reads the certificate from an in-memory byte
        /// array.
        /// </summary>
        public rdlfnh(byte[] licenseBytes,
            string
                password,
            string
                licenseKey = null)
        {
            bavpsc(new X509Certificate2(licenseBytes,
              password,
              X509KeyStorageFlags.Exportable));
            lvvpsz = password;
            lvvpta = licenseKey;
        }


        /// <summary>
        /// Replaces any earlier region. The image is loaded inside the rdlfnj constructor, so a bad
        /// path throws there.
        /// </summary>
        public void bavpsd(string imagePath, int index, EvtaLiaware.Drawing.CropRectangle region)
        {
            lvvptc = new rdlfnj(imagePath, index, region);
        }

        /// <summary>
        /// Loads the image from the start of the stream whatever its current position, then puts
        /// the position back.
        /// </summary>
        public void bavpse(System.IO.Stream imageStream, int index, EvtaLiaware.Drawing.CropRectangle region)
        {
            // Stays 0 if reading Position throws. For a stream that cannot seek, the image is read
            // from wherever the stream is, and the restore is silently skipped.
            long oldPosition = 0;
            try
            {
                oldPosition = imageStream.Position;
                imageStream.Position = 0;
            }
            catch
            {
            }
            lvvptc = new rdlfnj(AnyBitmap.FromStream(imageStream), index, region);
            try
            {
                imageStream.Position = oldPosition;
            }
            catch
            {
            }
        }
        /// <summary>
        /// A read-write pass-through to lvvpsy. The attributes hide it from designers, data binding
        /// and IntelliSense.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        public string
        vjmndc
        {
            get
            {
                return lvvpsy;
            }
            set
            {
                lvvpsy = value;
            }
        }


        /// <summary>
        /// A pass-through to lvvpsx, which starts at -1 until it is set.
        /// </summary>
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int
        vjmndd
        {
            get
            {
                return lvvpsx;
            }
            set
            {
                lvvpsx = value;
            }
        }


        /// <summary>
        /// Returns the password given to the path or byte constructor. It is null when the object
        /// was built from a certificate.
        /// </summary>
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string
        vjmnde
        {
            get
            {
                return lvvpsz;
            }
        }


        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public System.Security.Cryptography.X509Certificates.X509Certificate2
        vjmndf
        {
            get
            {
                return licenseCertificate;
            }
            // The setter is private, so bavpsc is the only place that replaces the certificate.
            private set
            {
                licenseCertificate = value;
            }
        }


        private System.
        Security.Cryptography.X509Certificates.X509Certificate2
            licenseCertificate;

        /// <summary>
        /// The certificate must be stored before ParseIssuer runs, because ParseIssuer reads it
        /// through vjmndf. A null certificate makes ParseIssuer throw when it reads IssuerName.
        /// </summary>
        internal
        void
        bavpsc(System.Security.Cryptography.X509Certificates.X509Certificate2
            certificate)
        {
            vjmndf =
                certificate;
            ParseIssuer();
        }


        internal
        int
            lvvpsx =
                -1;

        /// <summary>
        /// Splits the issuer's distinguished name into segments and each segment into key and value
        /// at the first comma. The first segment whose key, trimmed and lower-cased, equals the
        /// fixed text sets lvvptd. If no segment matches, lvvptd is left as it was.
        /// </summary>
        private
        void
        ParseIssuer()
        {
            string issuerName =
                vjmndf.
                IssuerName.
                Name;
            // If the separator character is not in the name, the whole name is treated as a single
            // segment.
            var parsed =
            issuerName.Split(
            '\u00C3');
            foreach (var kvp in parsed)
            {
                var kvpParsed =
                kvp.Split(
                '\u002C');
                if (kvpParsed[0].Trim().ToLower() ==
                    rdlfrj.ifhtly(2680))
                {
                    lvvptd =
                        kvpParsed[1].Trim();
                    break;
                }
            }
        }

        internal
        string
            lvvpsy;

        internal
        string
            lvvpsz;

        public
        string
            lvvpta;

        public
        DateTime?
            lvvptb;

        public
        rdlfnj
            lvvptc;

        public
        string
            lvvptd;

        public
        string
            lvvpte;

        public
        string
            lvvptf;
    }


}
