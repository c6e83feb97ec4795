/*
 * Collects optional certificate-chain validation and CRL file settings and copies them onto a
 * PdfSigning instance.
 */
namespace Iron.Ocr.Extensions
{
    internal class HSMWebSignatureConfig
    {
        private bool? _validateCertificateChain;
        private string _crlFilePath;

        public bool? ValidateCertificateChain
        {
            get => _validateCertificateChain;
            set => _validateCertificateChain = value;
        }

        public string CrlFilePath
        {
            get => _crlFilePath;
            set => _crlFilePath = value;
        }

        /// <summary>
        /// Only settings that were given are applied: a null ValidateCertificateChain, or a null,
        /// empty or whitespace CRL path, leaves the PdfSigning value as it was.
        /// </summary>
        internal void ApplyTo(PdfSigning pdfSigning)
        {
            if (_validateCertificateChain.HasValue)
            {
                pdfSigning.SetValidateCertificateChain(_validateCertificateChain.Value);
            }

            if (!string.IsNullOrWhiteSpace(_crlFilePath))
            {
                pdfSigning.SetCrlFilePath(_crlFilePath);
            }
        }
    }
}
