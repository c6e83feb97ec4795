/*
 * Adapts a PKCS#11 session to BouncyCastle's signature-factory interface, so CMS generation can
 * sign with a key that stays on the token. Bytes that BouncyCastle writes to the calculator's
 * stream are buffered in memory. Only when it asks for the result is the mechanism created and the
 * whole buffer signed with the key handle in one call.
 */
using System;
using System.IO;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;

namespace Iron.Ocr.Extensions;

internal class vjrtxt : ISignatureFactory
{
    private readonly ISession biwfkp;
    private readonly IObjectHandle biwfkq;
    private readonly AlgorithmIdentifier biwfkr;
    private readonly CKM biwfks;

    public vjrtxt(ISession bnhemi, IObjectHandle bnhemj, DerObjectIdentifier bnhemk, CKM bnheml)
    {
        biwfkp = bnhemi;
        biwfkq = bnhemj;
        // The signature algorithm identifier carries an explicit DER NULL as its parameters.
        biwfkr = new AlgorithmIdentifier(bnhemk, DerNull.Instance);
        biwfks = bnheml;
    }

    public object AlgorithmDetails => biwfkr;

    public IStreamCalculator CreateCalculator()
    {
        var seklds = new MemoryStream();

        return new hikrve(seklds, () =>
        {
            var sekldt = biwfkp.Factories.MechanismFactory.Create(biwfks);
            var sekldu = seklds.ToArray();
            return biwfkp.Sign(sekldt, biwfkq, sekldu);
        });
    }

    private sealed class hikrve : IStreamCalculator
    {
        private readonly MemoryStream kunutu;
        private readonly Func<byte[]> kunutv;

        public hikrve(MemoryStream bnhemi, Func<byte[]> bnhemj)
        {
            kunutu = bnhemi;
            kunutv = bnhemj;
        }

        public Stream Stream => kunutu;

        /// <summary>
        /// Every call signs the buffered bytes again; the stream is not reset between calls.
        /// </summary>
        public object GetResult() => new hikrvf(kunutv());
    }

    private sealed class hikrvf : IBlockResult
    {
        private readonly byte[] vvugek;

        public hikrvf(byte[] bnhemi) => vvugek = bnhemi;

        /// <summary>
        /// Returns a copy so callers cannot alter the stored signature.
        /// </summary>
        public byte[] Collect() => (byte[])vvugek.Clone();

        public int Collect(byte[] bnhemi, int bnhemj)
        {
            if (bnhemi == null)
                throw new ArgumentNullException("destinationBuffer");
            if (bnhemj < 0 || bnhemj > bnhemi.Length)
                throw new ArgumentOutOfRangeException("startIndex");
            if (bnhemi.Length - bnhemj < vvugek.Length)
                throw new ArgumentException("Destination buffer is too small.");

            Buffer.BlockCopy(vvugek, 0, bnhemi, bnhemj, vvugek.Length);
            return vvugek.Length;
        }
    }
}
