/*
 * Wraps an RSA key pair and converts it between several forms: .NET RSA objects, Base64 strings,
 * raw key bytes, text key files, and XML or binary serialization. The pair is held in an inner
 * lwdkhy object, with a public part wnbofk and an optional private part wnbofl. Factories and
 * constructors fill keyPair from bytes, strings, files or an RSA instance, or record only a size
 * so vrinru can generate a pair later. vrinso signs with the private part and vrinsp verifies with
 * the public part, both through an iodcvs built over an iodcwv. Export paths call EnsureKey first,
 * so they throw InvalidOperationException until some key exists.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace IronOcr.Extensions
{
	internal
	sealed class iodcma : iodcnb, iodcrs, iodcnc, iodclz, iodcna
	{
	/// <summary>
	/// Size of the key: vrinru reads it when generating, and imports overwrite it with the value
	/// read from the new modulus.
	/// </summary>
	private
	int keySize;
	/// <summary>
	/// Stays null until a key is generated, imported or supplied; many members dereference it, so
	/// the order of calls matters.
	/// </summary>
	private
	iodcma.lwdkhy keyPair;
	/// <summary>
	/// Exposed through umbfxp; WriteBinary and WriteXml consult it to decide whether key bytes are
	/// written at all.
	/// </summary>
	private
	bool includeKey;
	public
	bool umbfxq
	{
	get
	{
	return iodiil.agynah(0) != 0;
	}
	}
	public
	int umbfxr
	{
	get
	{
	return keySize;
	}
	set
	{
	// Values below a fixed lower bound are rejected, so later generation never sees them.
	if (value < iodiil.agynah(1))
	{
	throw new ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 58063), iodiil.agynah(387)));
	}
	keySize = value;
	}
	}
	public
	bool umbfxp
	{
	get
	{
	return includeKey;
	}
	set
	{
	includeKey = value;
	}
	}
	public
	bool umbfxs
	{
	get
	{
	// One branch of the null test on keyPair returns a fixed flag; the other reports whether the
	// public part is loaded.
	if ((keyPair == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	return iodiil.agynah(1) != 0;
	}
	return keyPair.wnbofk != null;
	}
	}
	public
	bool umbfxt
	{
	get
	{
	if ((keyPair == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	return iodiil.agynah(1) != 0;
	}
	return keyPair.wnbofl != null;
	}
	}
	public
	byte[] kteatx
	{
	get
	{
	return ExportKeyBytes();
	}
	set
	{
	// Any import failure, whether private or public parsing, is rethrown as ArgumentException and
	// the inner exception is dropped.
	if ((value == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 62930), iodiil.agynah(388)));
	}
	try
	{
	ImportKeyBytes(value);
	}
	catch (Exception)
	{
	throw new ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 62444), iodiil.agynah(389)));
	}
	}
	}
	public
	RSA kteaty
	{
	get
	{
	// Each read builds a new RSA object through vrinsf.
	return vrinsf();
	}
	set
	{
	if ((value == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61048), iodiil.agynah(390)));
	}
	vrinse(value);
	}
	}
	public
	static
	iodcma vrinrr(string pv)
	{
	// Starts from a default-size container, then replaces its key with the decoded string; decode
	// or parse errors surface from vrinsd as InvalidOperationException.
	var container = new iodcma();
	container.vrinsd(pv);
	return container;
	}
	public
	static
	iodcma vrinrs(byte[] pw)
	{
	if ((pw == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63717), iodiil.agynah(391)));
	}
	// Builds a public-only key from the two values iodcqj reads, so the resulting container cannot
	// sign.
	var reader = new iodcqj(pw);
	return new iodcma(new iodcma.lwdkhy(new iodcwa(iodiil.agynah(1) != 0, new iodcsq(iodiil.agynah(0), reader.yqphyv), new iodcsq(iodiil.agynah(0), reader.yqphyw))));
	}
	public
	static
	iodcma vrinrt(byte[] px, string py = null)
	{
	if ((px == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 58207), iodiil.agynah(392)));
	}
	// The optional py goes to iodcqk.miutub together with px; its result supplies the key pair.
	return new iodcma(iodcqk.miutub(px, py).miutuf());
	}
	public
	iodcma(RSA pz)
	{
	vrinse(pz);
	}
	public
	iodcma(RSA qa, bool qb)
	{
	vrinse(qa);
	umbfxp = qb;
	}
	public
	iodcma(int qc)
	{
	// Only the size is stored here; no key exists until vrinru or an import runs.
	if (qc < iodiil.agynah(1))
	{
	throw new ArgumentOutOfRangeException(ioddbf.ucsqxp(iodiio.agynar("", 61799), iodiil.agynah(393)));
	}
	keySize = qc;
	umbfxp = iodiil.agynah(0) != 0;
	}
	public
	iodcma() : this(iodiil.agynah(58))
	{
	}
	internal
	iodcma(iodcma.lwdkhy qd)
	{
	if ((qd == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 57524), iodiil.agynah(394)));
	}
	keyPair = qd;
	// keySize is taken from the modulus of the supplied pair rather than from a caller value.
	keySize = qd.ntpbgo();
	}
	public
	string umbfxu
	{
	get
	{
	return ioddbf.ucsqxp(iodiio.agynar("", 57692), iodiil.agynah(395));
	}
	}
	public
	void vrinru()
	{
	var generator = new iodcwl();
	// Generation parameters combine an iodcsq from agynah(6), a new iodcus, the current keySize
	// and agynah(101); any existing pair is replaced.
	var parameters = new iodcvz(iodcsq.bkhjof(iodiil.agynah(6)), new iodcus(), keySize, iodiil.agynah(101));
	generator.yvkfph(parameters);
	keyPair = new iodcma.lwdkhy(generator.yvkfpi());
	}
	public
	byte[] vrinso(byte[] bddh)
	{
	if ((bddh == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 59642), iodiil.agynah(396)));
	}
	// Signing needs keyPair and its private part; otherwise control reaches the
	// InvalidOperationException. The whole buffer length is passed, with an offset from agynah(1).
	if ((keyPair == null ? iodiil.agynah(0) : iodiil.agynah(1)) == 0)
	{
	if ((keyPair.wnbofl != null ? iodiil.agynah(0) : iodiil.agynah(1)) != 0)
	{
	var signer = new iodcvs(new iodcwv());
	signer.vrpesj(iodiil.agynah(0) != 0, keyPair.wnbofl);
	signer.vrpesl(bddh, iodiil.agynah(1), bddh.Length);
	return signer.vrpesm();
	}
	}
	throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 62714), iodiil.agynah(397)));
	}
	public
	bool vrinsp(byte[] bddm, byte[] bddn)
	{
	if ((bddm == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 57728), iodiil.agynah(398)));
	}
	if ((bddn == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 60069), iodiil.agynah(399)));
	}
	// Verification needs the public part; vrpesn compares the supplied signature bddn against the
	// data fed through vrpesl.
	if ((keyPair != null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	if ((keyPair.wnbofk != null ? iodiil.agynah(0) : iodiil.agynah(1)) != 0)
	{
	var verifier = new iodcvs(new iodcwv());
	verifier.vrpesj(iodiil.agynah(1) != 0, keyPair.wnbofk);
	verifier.vrpesl(bddm, iodiil.agynah(1), bddm.Length);
	return verifier.vrpesn(bddn);
	}
	}
	throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 62464), iodiil.agynah(400)));
	}
	void
	iodcrs.xpeoci(object bddt)
	{
	// A type test selects ReadXml or ReadBinary, and the early return keeps both from running on
	// the same call.
	if ((bddt is XmlReader ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	ReadXml((XmlReader)bddt);
	return;
	}
	if ((bddt is BinaryReader ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	ReadBinary((BinaryReader)bddt);
	}
	}
	private
	void ReadBinary(BinaryReader reader)
	{
	// The layout is an Int32 length followed by that many bytes, matching WriteBinary. A length
	// not above agynah(1), such as the marker WriteBinary writes when it skips the key, leaves the
	// current key unchanged.
	var length = reader.ReadInt32();
	if (length > iodiil.agynah(1))
	{
	var keyBytes = reader.ReadBytes(length);
	ImportPublicKey(keyBytes);
	}
	}
	private
	void ReadXml(XmlReader reader)
	{
	// All nodes are scanned and filtered by node type and element name; every matching element is
	// decoded and imported as a public key, so the last one wins.
	while ((reader.Read() ? iodiil.agynah(0) : iodiil.agynah(1)) != 0)
	{
	if ((int)reader.NodeType != iodiil.agynah(0))
	{
	continue;
	}
	if ((reader.Name == ioddbf.ucsqxp(iodiio.agynar("", 61303), iodiil.agynah(401)) ? iodiil.agynah(1) : iodiil.agynah(0)) != 0)
	{
	continue;
	}
	var keyBytes = Convert.FromBase64String(reader.ReadElementContentAsString());
	ImportPublicKey(keyBytes);
	}
	}
	void
	iodcrs.xpeocj(object bdeb)
	{
	if ((bdeb is XmlWriter ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	WriteXml((XmlWriter)bdeb);
	return;
	}
	if ((bdeb is BinaryWriter ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	WriteBinary((BinaryWriter)bdeb);
	}
	}
	private
	void WriteBinary(BinaryWriter writer)
	{
	if ((umbfxp ? iodiil.agynah(1) : iodiil.agynah(0)) != 0)
	{
	writer.Write(iodiil.agynah(1));
	}
	else
	{
	// The export form comes from a constant flag; the length is written before the bytes so
	// ReadBinary knows how much to read.
	var keyBytes = ExportKey(iodiil.agynah(0) != 0);
	writer.Write(keyBytes.Length);
	writer.Write(keyBytes);
	}
	}
	private
	void WriteXml(XmlWriter writer)
	{
	if ((umbfxp ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	var keyBytes = ExportKey(iodiil.agynah(0) != 0);
	writer.WriteElementString(ioddbf.ucsqxp(iodiio.agynar("", 57521), iodiil.agynah(402)), Convert.ToBase64String(keyBytes));
	}
	}
	public
	void vrinrz(string qi, bool qj)
	{
	if ((qi == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 62241), iodiil.agynah(403)));
	}
	if ((qi.Length == 0 ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentException(ioddbf.ucsqxp(iodiio.agynar("", 58104), iodiil.agynah(404)));
	}
	// StreamWriter(string) creates or overwrites the file, and the finally block disposes the
	// writer even when WriteKey throws.
	var writer = new StreamWriter(qi);
	try
	{
	WriteKey(writer, qj);
	}
	finally
	{
	if ((writer == null ? iodiil.agynah(0) : iodiil.agynah(1)) == 0)
	{
	writer.Dispose();
	}
	}
	}
	public
	void vrinss(Stream bdek, bool bdel)
	{
	if ((bdek == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 62504), iodiil.agynah(405)));
	}
	// Disposing this StreamWriter also closes the caller's stream.
	var writer = new StreamWriter(bdek);
	try
	{
	WriteKey(writer, bdel);
	}
	finally
	{
	if ((writer == null ? iodiil.agynah(0) : iodiil.agynah(1)) == 0)
	{
	writer.Dispose();
	}
	}
	}
	private
	void WriteKey(TextWriter textWriter, bool publicOnly)
	{
	// publicOnly chooses whether the public or the private part is wrapped in iodcnj and written
	// through iodcuc.
	var keyWriter = new iodcuc(textWriter);
	if ((publicOnly ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	keyWriter.ropylr(new iodcnj(keyPair.wnbofk));
	}
	else
	{
	keyWriter.ropylr(new iodcnj(keyPair.wnbofl));
	}
	}
	public
	iodcmb vrinsb()
	{
	// Wraps a newly built RSA from vrinsf, so EnsureKey's exception applies here too.
	return new iodcmb(vrinsf());
	}
	public
	string vrinsc(bool qm)
	{
	return Convert.ToBase64String(ExportKey(qm));
	}
	public
	void vrinsd(string qn)
	{
	if ((qn == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63614), iodiil.agynah(406)));
	}
	try
	{
	// Base64 errors and key parse errors are both caught and rethrown as the same
	// InvalidOperationException.
	var keyBytes = Convert.FromBase64String(qn);
	ImportKeyBytes(keyBytes);
	}
	catch (Exception)
	{
	throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 61718), iodiil.agynah(407)));
	}
	}
	public
	void vrinse(RSA qo)
	{
	if ((qo == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61039), iodiil.agynah(408)));
	}
	try
	{
	// The first conversion is tried; if the RSA object refuses it with CryptographicException, the
	// second conversion is used. keySize then comes from qo.KeySize.
	keyPair = new iodcma.lwdkhy(iodcuo.jjjcrv(qo));
	}
	catch (CryptographicException)
	{
	keyPair = new iodcma.lwdkhy(iodcuo.jjjcrx(qo));
	}
	keySize = qo.KeySize;
	}
	public
	RSA vrinsf()
	{
	EnsureKey();
	// The RSA object is built from the private part when it exists and from the public part
	// otherwise.
	if ((keyPair.wnbofl != null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	return iodcuo.jjjcsa(keyPair.wnbofl);
	}
	return iodcuo.jjjcrz(keyPair.wnbofk);
	}
	public
	static
	iodcma vrinsg(string qp, string qq = null)
	{
	if ((qp == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61110), iodiil.agynah(409)));
	}
	return new iodcma(iodcqk.miutua(qp, qq).miutuf());
	}
	public
	static
	iodcma vrinsh(string qr)
	{
	if ((qr == null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 58027), iodiil.agynah(410)));
	}
	// When iodcqk.miuttz yields no reader, one branch returns null instead of throwing.
	var reader = iodcqk.miuttz(qr, null, null);
	if ((reader != null ? iodiil.agynah(0) : iodiil.agynah(1)) == 0)
	{
	return null;
	}
	return new iodcma(reader.miutuf());
	}
	private
	void ImportKeyBytes(byte[] keyBytes)
	{
	// Private parsing is tried first; on any failure the bytes are parsed as a public key, and
	// only that second error reaches the caller.
	try
	{
	ImportPrivateKey(keyBytes);
	}
	catch (Exception)
	{
	ImportPublicKey(keyBytes);
	}
	}
	private
	void ImportPublicKey(byte[] keyBytes)
	{
	var publicKey = (iodcwa)iodcuq.tmsguh(keyBytes);
	keyPair = new iodcma.lwdkhy(publicKey);
	keySize = keyPair.ntpbgo();
	}
	private
	void ImportPrivateKey(byte[] keyBytes)
	{
	var sequence = (iodcxk)iodcxf.rybovy(keyBytes);
	// The sequence must hold exactly agynah(21) elements. Its first two values build the public
	// part, and all eight fields build the private part.
	if (sequence.xkxcqf != iodiil.agynah(21))
	{
	throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 63418), iodiil.agynah(411)));
	}
	var structure = new ioddav(sequence);
	iodcut publicKey = new iodcwa(iodiil.agynah(1) != 0, structure.slcicd, structure.slcice);
	var privateKey = new iodcwb(structure.slcicd, structure.slcice, structure.slcicf, structure.slcicg, structure.slcich, structure.slcici, structure.slcicj, structure.slcick);
	keyPair = new iodcma.lwdkhy(new iodcuu(publicKey, privateKey));
	keySize = keyPair.ntpbgo();
	}
	private
	void EnsureKey()
	{
	// Passes only when keyPair and its public part both exist.
	if ((keyPair != null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	if ((keyPair.wnbofk != null ? iodiil.agynah(0) : iodiil.agynah(1)) != 0)
	{
	return;
	}
	}
	throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 60914), iodiil.agynah(413)));
	}
	private
	byte[] ExportKey(bool publicOnly)
	{
	EnsureKey();
	// The public encoding comes from iodctp; the private encoding needs wnbofl and comes from
	// iodcuj.
	if ((publicOnly ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	return iodctp.qhjxck(keyPair.wnbofk).kawfkj();
	}
	if ((keyPair.wnbofl != null ? iodiil.agynah(0) : iodiil.agynah(1)) == 0)
	{
	throw new InvalidOperationException(ioddbf.ucsqxp(iodiio.agynar("", 61593), iodiil.agynah(414)));
	}
	return iodcuj.rkgsxf(keyPair.wnbofl).fgjrof.kawfkh();
	}
	private
	byte[] ExportKeyBytes()
	{
	EnsureKey();
	// Uses the same two encodings as ExportKey, chosen by whether the private part exists instead
	// of by a flag.
	if ((keyPair.wnbofl != null ? iodiil.agynah(0) : iodiil.agynah(1)) == 0)
	{
	return iodctp.qhjxck(keyPair.wnbofk).kawfkj();
	}
	return iodcuj.rkgsxf(keyPair.wnbofl).fgjrof.kawfkh();
	}
	/// <summary>
	/// Pairs a public part with an optional private part. The iodcwb constructor derives the public
	/// part from hblimt and sedgue; the iodcwa constructor leaves the private part null.
	/// </summary>
	internal
	sealed class lwdkhy
	{
	public
	iodcwa wnbofk;
	public
	iodcwb wnbofl;
	public
	lwdkhy(iodcuu qw)
	{
	wnbofk = (iodcwa)qw.pbfttc;
	wnbofl = (iodcwb)qw.pbfttd;
	}
	public
	lwdkhy(iodcwb qx)
	{
	wnbofk = new iodcwa(iodiil.agynah(1) != 0, qx.hblimt, qx.sedgue);
	wnbofl = qx;
	}
	public
	lwdkhy(iodcwa qy)
	{
	wnbofk = qy;
	}
	public
	int ntpbgo()
	{
	// The size is rxiwjp of the modulus, read from the private part when present, otherwise from
	// the public part.
	iodcsq modulus = null;
	if ((wnbofl != null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	modulus = wnbofl.hblimt;
	}
	else
	{
	if ((wnbofk != null ? iodiil.agynah(1) : iodiil.agynah(0)) == 0)
	{
	modulus = wnbofk.hblimt;
	}
	}
	return modulus.rxiwjp;
	}
	}
	}
}
