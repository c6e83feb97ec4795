/*
 * Abstract base for a signer whose CMS signatures are sized to fit a fixed placeholder. Subclasses
 * load their key and certificate in yoxfwa, which the constructor calls, and release them in
 * yoxfwb, which Dispose calls. A subclass's yoxfwd builds the CMS data and passes it through
 * yoxfvx, which can add a timestamp token from the endpoint in kalnmg. It then passes the result
 * through yoxfvy, which zero-pads it to kalnmd bytes and renders it as hex text bytes.
 */
using System;
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Iron.Ocr.Extensions;

internal abstract class vjrtxr : vjrtxs, IDisposable
{
    public string kalnlx { get; set; }
    public string kalnly { get; set; }
    public string kalnlz { get; set; }
    public X509Certificate kalnma { get; protected set; }
    public string kalnmb { get; protected set; }
    public string kalnmc { get; protected set; }
    /// <summary>
    /// Byte limit for the encoded signature; yoxfvy pads every signature to exactly this length and
    /// rejects longer ones.
    /// </summary>
    public int kalnmd { get; protected set; }
    public string kalnme { get; set; }
    /// <summary>
    /// Set by subclasses once a certificate is loaded; the public members in vjrtxv refuse to work
    /// while it is false.
    /// </summary>
    public bool kalnmf { get; protected set; }
    public string kalnmg { get; set; }
    public vjrtzd kalnmh { get; set; } = vjrtzd.SHA256;

    protected vjrtxr(string bnhemi, string bnhemj, string bnhemk, string? bnheml = null)
    {
        kalnlx = bnhemi;
        kalnly = bnhemj;
        kalnlz = bnhemk;
        kalnme = bnheml ?? $"IronOCR session {Guid.NewGuid()}";
        // Runs the subclass's setup before the subclass's own constructor body, so fields assigned
        // in that constructor are still unset inside yoxfwa.
        yoxfwa();
    }

    public abstract System.Security.Cryptography.X509Certificates.X509Certificate2 yoxfwc();
    public abstract byte[] yoxfwd(byte[] bnhemi);

    public abstract bool yoxfwe(byte[] bnhemi, byte[] bnhemj, int bnhemk, int bnheml);

    protected abstract void yoxfwa();
    protected abstract void yoxfwb();

    public void Dispose() => yoxfwb();

    protected byte[] yoxfvx(CmsSignedData bnhemi)
    {
        if (bnhemi == null)
            throw new ArgumentNullException("signedData");

        // With no endpoint in kalnmg the CMS data is encoded unchanged; otherwise the first
        // signer's signature value is hashed with the algorithm named from kalnmh, and that digest
        // is sent for a token.
        if (String.IsNullOrWhiteSpace(kalnmg))
            return bnhemi.GetEncoded();

        var seklcr = vjrtzj.kmixxx(kalnmh);
        var seklcs = bnhemi.GetSignerInfos().GetSigners().Cast<SignerInformation>().FirstOrDefault()
            ?? throw new SigningException("No signer information available on signed payload.");

        var seklct = DigestUtilities.CalculateDigest(seklcr, seklcs.GetSignature());
        var seklcu = yoxfwf(seklct, seklcr);

        if (seklcu == null || seklcu.Length == 0)
            throw new SigningException($"RFC 3161 timestamp endpoint '{kalnmg}' returned an empty token.");

        var seklcv = new Org.BouncyCastle.Asn1.Cms.Attribute(
            PkcsObjectIdentifiers.IdAASignatureTimeStampToken,
            new DerSet((Org.BouncyCastle.Asn1.Asn1Object)Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(seklcu)));

        var seklcw = new AttributeTable(new DerSet(seklcv));

        // Replacing the unsigned attributes drops any the signer already had, and the new signer
        // store holds only this one signer.
        var seklcx = SignerInformation.ReplaceUnsignedAttributes(seklcs, seklcw);

        var seklcy = CmsSignedData.ReplaceSigners(
            bnhemi,
            new SignerInformationStore(new System.Collections.Generic.List<SignerInformation> { seklcx }));

        return seklcy.GetEncoded();
    }

    protected byte[] yoxfvy(byte[] bnhemi)
    {
        if (bnhemi == null)
            throw new ArgumentNullException("payload");

        if (bnhemi.Length > kalnmd)
        {
            var seklcz = String.IsNullOrWhiteSpace(kalnmg) ? String.Empty : $" (no timestamp appended)";
            throw new SigningException($"Signature exceeds placeholder limit ({bnhemi.Length} > {kalnmd}).{seklcz}");
        }

        var sekldr = new byte[kalnmd];
        Buffer.BlockCopy(bnhemi, 0, sekldr, 0, bnhemi.Length);
        // Output is the ASCII bytes of an uppercase hex string: a fixed 4-character prefix, two
        // characters per padded byte, then a fixed 50-character suffix; with kalnmd at 165 that is
        // 4 + 330 + 50 = 384 bytes.
        var sekldm = "3030" + yoxfvz(sekldr) + "2020202020202F2A303030302A2F202020202020202020200A";

        var sekldn = new byte[sekldm.Length];
        for (var sekldo = 0; sekldo < sekldm.Length; sekldo += 1)
            sekldn[sekldo] = Convert.ToByte(sekldm[sekldo]);

        return sekldn;
    }

    protected virtual byte[] yoxfwf(byte[] bnhemi, string bnhemj)
    {
        var sekldp = new vjrtys(kalnmg)
        {
            fttjwn = bnhemj
        };
        return sekldp.xqmwmz(null, bnhemi);
    }

    private static string yoxfvz(byte[] bnhemi)
    {
        if (bnhemi == null || bnhemi.Length == 0)
            return string.Empty;

        var sekldq = new System.Text.StringBuilder(bnhemi.Length * 4);
        foreach (var sekldr in bnhemi)
            sekldq.AppendFormat("{0:X2}", sekldr);

        return sekldq.ToString();
    }
}
