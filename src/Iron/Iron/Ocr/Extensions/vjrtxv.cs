/*
 * Signs data with a private key held on a PKCS#11 token. Setup loads the native library from the
 * path in kalnlx and opens a read-write session on the slot whose token label matches kalnlz. It
 * logs in as user with kalnly, then picks the first private key allowed to sign and the
 * certificate whose CKA_ID matches it. yoxfwd builds a detached CMS signature through vjrtxt with
 * that session and key, and yoxfwe writes the padded result into a caller's buffer. The session
 * and library stay open until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;

namespace Iron.Ocr.Extensions;

internal class vjrtxv : vjrtxr
{
    private Pkcs11InteropFactories biwfns;
    private IPkcs11Library biwfnt;
    private ISlot biwfnu;
    private ISession biwfnv;
    private IObjectHandle biwfnw;
    private CKM biwfny;
    private DerObjectIdentifier biwfnz;

    public vjrtxv(string bnhemi, string bnhemj, string bnhemk, string bnheml, string bnhemm = "SHA256", string bnhemn = "RSA") : base(bnhemi, bnhemj, bnhemk, bnheml)
    {
        // These values are assigned after the base constructor has already run yoxfwa, and are
        // first read in yoxfwd when vjrtxt is built.
        var seklec = vjrtuq.sybajw(bnhemm, bnhemn);
        biwfnz = seklec.Item1;
        biwfny = seklec.Item2;
    }

    protected override void yoxfwa()
    {
        kalnmb = "SHA-256";
        kalnmc = "SHA256withRSA";
        kalnmd = 165;

        biwfns = new Pkcs11InteropFactories();
        biwfnt = biwfns.Pkcs11LibraryFactory.LoadPkcs11Library(biwfns, kalnlx, AppType.MultiThreaded);

        var slots = biwfnt.GetSlotList(SlotsType.WithTokenPresent);
        biwfnu = null;

        foreach (var seklef in slots)
        {
            ITokenInfo seklec = seklef.GetTokenInfo();
            // Labels are compared after trimming, since PKCS#11 token labels are blank-padded
            // fixed-width fields; the first matching slot wins.
            if (seklec.Label.Trim() == kalnlz)
            {
                biwfnu = seklef;
                break;
            }
        }

        if (biwfnu == null)
            throw new Exception($"Token with label '{kalnlz}' is not present in the system.");

        biwfnv = biwfnu.OpenSession(SessionType.ReadWrite);
        biwfnv.Login(CKU.CKU_USER, kalnly);

        var sekleg = new List<IObjectAttribute>()
        {
            biwfns.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_PRIVATE_KEY),
            biwfns.ObjectAttributeFactory.Create(CKA.CKA_SIGN, true)
        };

        // If several signing keys exist, the first one returned by the token is used.
        var seklea = biwfnv.FindAllObjects(sekleg);
        biwfnw = seklea.FirstOrDefault();

        if (biwfnw == null)
            throw new Exception("Unable to find token.");

        var sekleh = new List<IObjectAttribute>()
        {
            biwfns.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE)
        };

        var sekleb = biwfnv.FindAllObjects(sekleh);

        if (sekleb == null || sekleb.Count == 0)
            throw new InvalidOperationException("No certificates with CKA_ID were found on the token.");

        var sekldv = mbqtfz(biwfnw);
        IObjectHandle sekldw;

        // Without a key CKA_ID there is nothing to match, so the last certificate listed is taken
        // after a warning.
        if (sekldv == null || sekldv.Length == 0)
        {
            EvtaLiaware.Logger.Log("Warning: private key has no CKA_ID attribute.", ConsoleColor.Red);

            sekldw = sekleb.LastOrDefault();
        }
        else
        {
            var sekldx = new List<byte[]>(sekleb.Count);

            foreach (var sekldy in sekleb)
                sekldx.Add(mbqtfz(sekldy));

            // Example: key ID 01 with certificate IDs [02, 01] selects index 1; a lone certificate
            // with ID 02 selects index 0 regardless, which the next check reports as a warning.
            var sekldz = mbqtga(sekldv, sekldx);

            if (sekldz < 0)
                throw new InvalidOperationException("No certificate on the token matches the private key's CKA_ID.");

            if (sekleb.Count == 1
                && (sekldx[0] == null || !sekldx[0].SequenceEqual(sekldv)))
            {
                EvtaLiaware.Logger.Log("Warning: single certificate's CKA_ID does not match the private key's CKA_ID.", ConsoleColor.Red);
            }

            sekldw = sekleb[sekldz];
        }

        var sekley = biwfnv.GetAttributeValue(sekldw, new List<CKA>(1) { CKA.CKA_VALUE });
        var sekleyx = sekley[0].GetValueAsByteArray();

        if (sekleyx == null || sekleyx.Length == 0)
            throw new InvalidOperationException("No certificates with CKA_ID were found on the token.");

        // The certificate's DER bytes are parsed into a BouncyCastle certificate, and only then is
        // the loaded flag set.
        kalnma = (new X509CertificateParser()).ReadCertificate(sekleyx);
        kalnmf = true;
    }

    private byte[] mbqtfz(IObjectHandle bnhemi)
    {
        // Any exception while reading the attribute yields null, which callers treat like a
        // missing ID.
        try
        {
            var seklca = new List<CKA>()
            {
                CKA.CKA_ID
            };

            IList<IObjectAttribute> seklca_value = biwfnv.GetAttributeValue(bnhemi, seklca);
            return seklca_value[0].GetValueAsByteArray();
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Returns the index of the first certificate ID equal to the key ID, or 0 whenever there is
    /// exactly one certificate. It returns -1 when there are no certificates, when several exist
    /// but the key ID is null or empty, or when none match.
    /// </summary>
    internal static int mbqtga(byte[] bnhemi, IReadOnlyList<byte[]> bnhemj)
    {
        if (bnhemj == null || bnhemj.Count == 0)
            return -1;
        if (bnhemj.Count == 1)
            return 0;
        if (bnhemi != null && bnhemi.Length > 0)
        {
            for (var sekldv = 0; sekldv < bnhemj.Count; sekldv += 1)
            {
                if (bnhemj[sekldv] != null && bnhemj[sekldv].SequenceEqual(bnhemi))
                    return sekldv;
            }
        }

        return -1;
    }

    public override X509Certificate2 yoxfwc()
    {
        if (!kalnmf)
            throw new InvalidOperationException("No digital certificate appears to be installed.");

        // Copies through the DER encoding, so the returned .NET certificate is independent of the
        // stored one.
        return new X509Certificate2(kalnma.GetEncoded());
    }

    public override byte[] yoxfwd(byte[] bnhemi)
    {
        if (!kalnmf)
            throw new InvalidOperationException("No digital certificate appears to be installed.");

        var seklcx = new vjrtxt(biwfnv, biwfnw, biwfnz, biwfny);
        var chain = X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(new List<Org.BouncyCastle.X509.X509Certificate>() { kalnma }));

        // The default generator adds the standard signed attributes, such as content type, message
        // digest and signing time.
        var attributeTable = new DefaultSignedAttributeTableGenerator();
        var signerInfoGenerator = new SignerInfoGeneratorBuilder().WithSignedAttributeGenerator(attributeTable).Build(seklcx, kalnma);
        var signedDataGenerator = new CmsSignedDataGenerator();
        signedDataGenerator.AddSignerInfoGenerator(signerInfoGenerator);
        signedDataGenerator.AddCertificates(chain);

        var content = (Org.BouncyCastle.Cms.CmsProcessable)new Org.BouncyCastle.Cms.CmsProcessableByteArray(bnhemi);
        // Passing false makes the signature detached: the content is hashed but not embedded in
        // the CMS data.
        var signedData = signedDataGenerator.Generate(content, false);
        var messageBytes = yoxfvx(signedData);

        if (messageBytes == null)
            throw new Exception("no message generated");

        return yoxfvy(messageBytes);
    }

    public override bool yoxfwe(byte[] bnhemi, byte[] bnhemj, int bnhemk, int bnheml)
    {
        var seklda = yoxfwd(bnhemj);

        // The target range from bnheml up to bnhemk must be exactly the padded signature length,
        // for example 384 bytes when kalnmd is 165; the bytes are copied in starting at bnheml.
        if ((bnhemk - bnheml) != seklda.Length)
        {
            throw new Exception("Our estimation of the PAdES signature size is off...");
        }

        Buffer.BlockCopy(seklda, 0, bnhemi, bnheml, seklda.Length);
        return true;
    }

    protected override void yoxfwb()
    {
        // Logout precedes disposing the session, which precedes unloading the library; any
        // exception is swallowed, so Dispose does not throw.
        try
        {
            biwfnv?.Logout();
            biwfnv?.Dispose();
            biwfnt?.Dispose();
        }
        catch
        {
        }
    }
}
