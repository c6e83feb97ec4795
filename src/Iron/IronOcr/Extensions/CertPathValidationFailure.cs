/*
 * Holds a PKIX certification path alongside the values handed to the base constructor, and builds
 * a labelled text form of them in ToString.
 */
using System;
using System.Text;
using Org.BouncyCastle.Pkix;

namespace IronOcr.Extensions
{
    internal sealed class CertPathValidationFailure
        : ioddgk
    {
        private PkixCertPath certPath;

        public CertPathValidationFailure(PkixCertPath certPath, ioddgt index, ioddgp policyNode, ioddqk input)
            : base(index, policyNode, input)
        {
            // The path is checked before it is stored, and the field is only set here, so CertPath
            // never returns null.
            if (certPath == null)
            {
                throw new ArgumentNullException(iodiio.agynar("", 61970));
            }
            this.certPath = certPath;
        }

        /// <summary>
        /// Gets the certification path that was being validated.
        /// </summary>
        public PkixCertPath CertPath
        {
            get { return certPath; }
        }

        public override string ToString()
        {
            // Each part is written as a label string followed by a value, then a separator
            // character or a closing string.
            var sb = new StringBuilder();
            sb.Append(iodiio.agynar("", 58507));
            sb.Append(iodiio.agynar("", 60182)).Append(CertPath).Append((char)iodiil.agynah(50));
            sb.Append(iodiio.agynar("", 61453)).Append(sssqcz.fhpxmt.vtpuef.ToString()).Append((char)iodiil.agynah(50));
            sb.Append(iodiio.agynar("", 60516)).Append(sssqda).Append(iodiio.agynar("", 63490));
            return sb.ToString();
        }
    }
}
