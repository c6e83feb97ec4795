/*
 * Holds a signing certificate together with the settings used to sign with it: the loaded
 * X509Certificate2, the raw certificate bytes and password, a hash algorithm, a signature type, an
 * optional signature image placement and several text fields. Every constructor, and the Base64
 * factory through the byte-array constructor, goes through oddiee. oddiee stores the certificate
 * and then runs oddieh to copy the issuer's common name into cgjktv, so that field is filled as
 * soon as a certificate is loaded. The signature image placement is added afterwards through
 * oddief or oddieg.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using EvtaLiaware.Drawing;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using EvtaLiaware.Abstractions.Pdf;
namespace Iron.Ocr.Extensions
{
    public class vjrtzf
    {
        internal string cgjktj;
        internal int cgjkti = -1;
        internal string cgjktk;
        internal DateTime? cgjktl;
        internal byte[] cgjktm;
        internal AsymmetricKeyParameter cgjktn;
        internal Org.BouncyCastle.X509.X509Certificate[] cgjkto;
        private vjrtze hashAlgorithm;
        public string cgjktr;
        public DateTime? cgjkts;
        public string cgjktt;
        public vjrtzh cgjktu;
        public string cgjktv;
        public string cgjktw;
        public string cgjktx;
        public string cgjkty;
        /// <summary>
        /// Starts as Basic until changed through ecesdg.
        /// </summary>
        private vjrtzd signatureType = vjrtzd.Basic;

        /// <summary>
        /// Removes any of the listed data-URL prefixes, so
        /// "data:application/x-pkcs12;base64,&lt;payload&gt;" and a bare payload both decode the
        /// same way. Replace removes matches anywhere in the string, and invalid Base64 makes
        /// Convert.FromBase64String throw FormatException.
        /// </summary>
        public static vjrtzf oddied(string base64String, string filePassword = null, string epochName = null)
        {
            string data = base64String.Replace("data:application/x-pkcs12;base64,", null).Replace("data:application/octet-stream;base64,", null).Replace("data:application/base64;base64,", null).Replace("data:application/pkcs10;base64,", null).Replace("data:application/pkcs7-mime;base64,", null).Replace("data:application/x-x509-ca-cert;base64,", null);
            byte[] array = Convert.FromBase64String(data);
            return new vjrtzf(array, filePassword, epochName);
        }

        /// <summary>
        /// The certificate must be stored before oddieh runs, because oddieh reads its issuer name.
        /// </summary>
        internal void oddiee(X509Certificate2 cert)
        {
            ecesdk = cert;
            oddieh();
        }

        public vjrtze ecesdf
        {
            get
            {
                return hashAlgorithm;
            }

            set
            {
                hashAlgorithm = value;
            }
        }

        public vjrtzd ecesdg
        {
            get
            {
                return signatureType;
            }

            set
            {
                signatureType = value;
            }
        }

        public vjrtzf(X509Certificate2 cert)
        {
            oddiee(cert);
        }

        public vjrtzf(string path, string filePassword, string epochName = null)
        {
            // The whole file is read into memory, and the same array is kept in cgjktm after the
            // certificate loads.
            byte[] fs = File.ReadAllBytes(path);
            oddiee(new X509Certificate2(fs, filePassword, (X509KeyStorageFlags)vjruap.xybvfi(8)));
            cgjktm = fs;
            cgjktk = filePassword;
            cgjktr = epochName;
        }

        public vjrtzf(byte[] data, string filePassword, string epochName = null)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Only a CryptographicException whose message contains that code is turned into a
            // GeneralSecurityException about a wrong file type or password; any other one is
            // rethrown unchanged.
            try
            {
                oddiee(new X509Certificate2(data, filePassword, (X509KeyStorageFlags)vjruap.xybvfi(8)));
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                if (ex.Message.Contains("0x8009200B"))
                {
                    throw new GeneralSecurityException("Invalid certificate file type or incorrect password");
                }

                throw;
            }

            // The bytes are cloned, so later edits to the caller's array do not alter the stored
            // copy; they are stored only after loading has succeeded.
            cgjktm = (byte[])data.Clone();
            cgjktk = filePassword;
            cgjktr = epochName;
        }

        public void oddief(string path, int pageIndex, Rectangle cropRectangle)
        {
            cgjktu = new vjrtzh(path, pageIndex, cropRectangle);
        }

        /// <summary>
        /// The image is read from the start of the stream, and the caller's position is restored
        /// afterwards. If Position cannot be read or set, the failure is ignored: reading then
        /// starts at the current position, and the later restore targets 0.
        /// </summary>
        public void oddieg(Stream stream, int pageIndex, Rectangle cropRectangle)
        {
            // Leave the stream position as it was found
            long originalPosition = 0;
            try
            {
                originalPosition = stream.Position;
                stream.Position = 0;
            }
            catch (Exception)
            {
            }

            cgjktu = new vjrtzh(AnyBitmap.FromStream(stream), pageIndex, cropRectangle);
            try
            {
                stream.Position = originalPosition;
            }
            catch (Exception)
            {
            }
        }

        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ecesdh
        {
            get
            {
                return cgjktj;
            }

            set
            {
                cgjktj = value;
            }
        }

        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int ecesdi
        {
            get
            {
                return cgjkti;
            }

            set
            {
                cgjkti = value;
            }
        }

        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ecesdj
        {
            get
            {
                return cgjktk;
            }
        }

        /// <summary>
        /// Written only through the private setter of ecesdk, which oddiee uses.
        /// </summary>
        private X509Certificate2 certificate;

        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public X509Certificate2 ecesdk
        {
            get
            {
                return certificate;
            }

            private set
            {
                certificate = value;
            }
        }

        /// <summary>
        /// Example: the issuer "CN=Test Root, O=Test, C=US" is split on commas, and the first part
        /// whose trimmed key matches CN yields "Test Root". If there is no CN part, cgjktv keeps
        /// its previous value.
        /// </summary>
        private void oddieh()
        {
            // Extract Name from Issuer
            string issuerName = ecesdk.IssuerName.Name;
            string[] issuerNameSplit = issuerName.Split(',');
            foreach (string nameItem in issuerNameSplit)
            {
                var maybeCN = nameItem.Split('=');
                if (maybeCN[0].Trim().Equals("CN", (StringComparison)vjruap.xybvfi(1)))
                {
                    cgjktv = maybeCN[1].Trim();
                    break;
                }
            }
        }
    }
}
