/*
 * Keeps a required WindowHelper and answers a validity check by passing the string to
 * IpAddress.tnunjk, turning any thrown exception into false.
 */
using System;

namespace IronOcr.Assets.Extensions 
{
    internal sealed class CertificateHelper
    {
        private WindowHelper Logger;

        public CertificateHelper(WindowHelper pg)
        {
            if (pg == null)
            {
                throw new ArgumentNullException("Logger");
            }

            Logger = pg;
        }

        public bool CertificateIsValid(string ph)
        {
            try
            {
                return IpAddress.tnunjk(ph);
            }
            catch (Exception)
            {
            }

            // Reached only when IpAddress.tnunjk throws.
            return false;
        }
    }
}
