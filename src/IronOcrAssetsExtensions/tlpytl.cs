/*
 * Holds an optional key pair and lets callers load it from base64 bytes, key files, PEM output,
 * `RSA` objects or a binary blob, or generate a fresh pair of the configured size. The loaded pair
 * is used to sign and verify byte arrays and is written back out as PEM, base64 or serialized XML
 * and binary data. All members share the `keys` holder and `keySize`, and `includeKey` decides
 * whether serialization writes the key at all. A key must be loaded or generated before signing,
 * verifying or exporting, otherwise `EnsureKey` or the explicit checks throw
 * `InvalidOperationException`.
 */
using System;
using System.IO;
using System.Xml;
using System.Security;
using System.Security.Cryptography;
namespace IronOcr.Assets.Extensions {
	internal sealed partial class tlpytl : tlpyum, tlpyzd, tlpyun , tlpytk, tlpyul {
		/// <summary>
		/// Keeps the public half in `aemnoh` and the optional private half in `aemnoi`; the
		/// private-key constructor rebuilds the public half from the private key's `dlnsdq` and
		/// `vwuhov`.
		/// </summary>
		internal sealed class rtmcay {
			public tlpzdl aemnoh;
			public tlpzdm aemnoi;
			public rtmcay(tlpzdl publicKey) {
				aemnoh = publicKey;
			}
			/// <summary>
			/// Reads `wvflmb` from the private half's `dlnsdq` if present, else from the public
			/// half's, so at least one half must be set before calling.
			/// </summary>
			public int girwac() {
				tlpzab modulus;
				if (aemnoi != null) {
					modulus = aemnoi.dlnsdq;
				} else if (aemnoh != null) {
					modulus = aemnoh.dlnsdq;
				} else {
					modulus = null;
				}
				return modulus.wvflmb;
			}
			public rtmcay(tlpzdm privateKey) {
				aemnoh = new tlpzdl(tlqbmv.cxgscu(1) != 0
					,privateKey.dlnsdq
					,privateKey.vwuhov);
				aemnoi = privateKey;
			}
			public rtmcay(tlpzcf keyPair) {
				aemnoh = (tlpzdl)keyPair.axtqqu;
				aemnoi = (tlpzdm)keyPair.axtqqv;
			}
		}
		/// <summary>
		/// `keySize` drives generation and is overwritten from every loaded key, and `keys` stays
		/// null until a load or generation succeeds.
		/// </summary>
		int keySize;
		rtmcay keys;
		bool includeKey;
		public bool ytxvup {
			get {
				return tlqbmv.cxgscu(0) != 0;
			}
		}
		public int ytxvuq {
			get {
				return keySize;
			}
			set {
				// Only the next `skrstx()` generation uses the new size; an already-loaded key
				// keeps its own size.
				if (value < tlqbmv.cxgscu(1)) {
					throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("",59972),tlqbmv.cxgscu(250)));
				}
				keySize = value;
			}
		}
		public bool ytxvuo {
			get {
				return includeKey;
			}
			set {
				includeKey = value;
			}
		}
		public bool ytxvur {
			get {
				// Without any key this returns the fixed constant comparison rather than
				// inspecting a holder.
				return keys == null? tlqbmv.cxgscu(1) != 0:keys.aemnoh != null;
			}
		}
		public bool ytxvus {
			get {
				return keys == null? tlqbmv.cxgscu(1) != 0:keys.aemnoi != null;
			}
		}
		/// <summary>
		/// Exports the private encoding when a private half exists, otherwise the public one.
		/// </summary>
		public byte[] qxspcj {
			get {
				return GetEncodedKey();
			}
			set {
				if (value == null) {
					throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",63028),tlqbmv.cxgscu(251)));
				}
				try {
					LoadKey(value);
				} catch (Exception) {
					// Any parse failure, whatever its type, is replaced by this
					// `ArgumentException` without the inner exception.
					throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("",59776),tlqbmv.cxgscu(252)));
				}
			}
		}
		public RSA qxspci {
			get {
				return qij();
			}
			set {
				if (value == null) {
					throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",59439),tlqbmv.cxgscu(253)));
				}
				skrstx(value);
			}
		}
		/// <summary>
		/// Parses base64 through `qig`, so malformed input surfaces as `InvalidOperationException`.
		/// </summary>
		public static tlpytl skrstx(string eb)
        {
            tlpytl rsa = new tlpytl();
            rsa.qig(eb);
            return rsa;
        }
		public static tlpytl skrstx(byte[] ec) {
			if (ec == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",57504),tlqbmv.cxgscu(19)));
			}
			tlpyxu blob = new tlpyxu(ec);
			// Yields a public-only holder whose two values are `eagvco` and `eagvcp` from the
			// parsed blob.
			return new tlpytl(new rtmcay(new tlpzdl(tlqbmv.cxgscu(1) != 0, new tlpzab(tlqbmv.cxgscu(0), blob.eagvco), new tlpzab(tlqbmv.cxgscu(0), blob.eagvcp))));
		}
		public static tlpytl skrstx(byte[] ed, string a = null) {
			if (ed == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",57647),tlqbmv.cxgscu(254)));
			}
			// The optional `a` is passed straight to `tlpyxv.kkwexx` with the file bytes.
			return new tlpytl(tlpyxv.kkwexx(ed, a).kkwexx());
		}
		public tlpytl(RSA ee) {
			skrstx(ee);
		}
		public tlpytl(RSA ef, bool a)
		{
			skrstx(ef);
			ytxvuo = a;
		}
		/// <summary>
		/// Only records the size; no pair exists until `skrstx()` is called.
		/// </summary>
		public tlpytl(int eg) {
			if (eg < tlqbmv.cxgscu(1)) {
				throw new ArgumentOutOfRangeException(tlpziq.toyflg(tlqbmy.cxgscu("",63169),tlqbmv.cxgscu(255)));
			}
			keySize = eg;
			ytxvuo = tlqbmv.cxgscu(0) != 0;
		}
		public tlpytl() : this(tlqbmv.cxgscu(94)) {
		}
		internal tlpytl(rtmcay eh) {
			if (eh == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",58438),tlqbmv.cxgscu(256)));
			}
			keys = eh;
			// Taking the size from the holder keeps `keySize` consistent with the supplied key.
			keySize = eh.girwac();
		}
		public string ytxvut {
			get {
				return tlpziq.toyflg(tlqbmy.cxgscu("",61972),tlqbmv.cxgscu(257));
			}
		}
		/// <summary>
		/// Replaces any current pair with a newly generated one of `keySize`, using the fixed
		/// parameters built here.
		/// </summary>
		public void skrstx() {
			tlpzdw generator = new tlpzdw();
			tlpzdk parameters = new tlpzdk(tlpzab.pojhqn(tlqbmv.cxgscu(5)), new tlpzcd(), keySize, tlqbmv.cxgscu(24));
			generator.ksngnn(parameters);
			keys = new rtmcay(generator.ksngno());
		}
		public byte[] vdwwbq(byte[] lke) {
			if (lke == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",61088),tlqbmv.cxgscu(261)));
			}
			// Signing needs the private half; a public-only key is rejected here.
			if (keys == null || keys.aemnoi == null) {
				throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("",63659),tlqbmv.cxgscu(262)));
			}
			tlpzdd signer = new tlpzdd(new tlpzeg());
			signer.wborbn(tlqbmv.cxgscu(0) != 0, keys.aemnoi);
			// The span runs from the constant offset to `lke.Length`, so the signature covers the
			// array up to its end.
			signer.wborbp(lke, tlqbmv.cxgscu(1), lke.Length);
			return signer.wborbq();
		}
		public bool vdwwbr(byte[] lki, byte[] a) {
			if (lki == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",60192),tlqbmv.cxgscu(263)));
			}
			if (a == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",61916),tlqbmv.cxgscu(264)));
			}
			// Verification needs only the public half.
			if (keys == null || keys.aemnoh == null) {
				throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("",59914),tlqbmv.cxgscu(265)));
			}
			tlpzdd verifier = new tlpzdd(new tlpzeg());
			verifier.wborbn(tlqbmv.cxgscu(1) != 0, keys.aemnoh);
			verifier.wborbp(lki, tlqbmv.cxgscu(1), lki.Length);
			return verifier.wborbr(a);
		}
		/// <summary>
		/// Chooses the XML or binary path by runtime type; any other object is ignored silently.
		/// </summary>
		void tlpyzd.vtbssn(object lkm) {
			XmlReader xmlReader = lkm as XmlReader;
			if (xmlReader != null) {
				skrstx(xmlReader);
			} else {
				if (lkm is BinaryReader) {
					Read((BinaryReader) lkm);
				}
			}
		}
		void Read(BinaryReader reader) {
			int length = reader.ReadInt32();
			// Lengths not above the constant are treated as "no key" and nothing more is read;
			// this matches the marker written when `includeKey` is false. Data read here is always
			// loaded as a public key.
			if (length > tlqbmv.cxgscu(1)) {
				byte[] data = reader.ReadBytes(length);
				LoadPublicKey(data);
			}
		}
		void tlpyzd.vtbsso(object lku) {
			XmlWriter xmlWriter = lku as XmlWriter;
			if (xmlWriter != null) {
				Write(xmlWriter);
			} else {
				if (lku is BinaryWriter) {
					Write((BinaryWriter) lku);
				}
			}
		}
		void Write(BinaryWriter writer) {
			// Writes only the marker value, with no payload, so `Read` will skip loading.
			if (!ytxvuo) {
				writer.Write(tlqbmv.cxgscu(1));
				return;
			}
			byte[] data = GetKeyBytes(tlqbmv.cxgscu(0) != 0);
			writer.Write(data.Length);
			writer.Write(data);
		}
		void Write(XmlWriter writer) {
			// When `includeKey` is false, nothing is written to the XML at all.
			if (ytxvuo) {
				byte[] data = GetKeyBytes(tlqbmv.cxgscu(0) != 0);
				writer.WriteElementString(tlpziq.toyflg(tlqbmy.cxgscu("",62822),tlqbmv.cxgscu(267)), Convert.ToBase64String(data));
			}
		}
		/// <summary>
		/// `a` selects the public half when true, the private half otherwise; the file is created
		/// or overwritten at `em`.
		/// </summary>
		public void skrstx(string em, bool a) {
			if (em == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",59783),tlqbmv.cxgscu(268)));
			}
			if (em.Length == 0) {
				throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("",60259),tlqbmv.cxgscu(269)));
			}
			StreamWriter streamWriter = new StreamWriter(em);
			try {
				WritePem(streamWriter, a);
			} finally {
				if (streamWriter != null) {
					((IDisposable) streamWriter).Dispose();
				}
			}
		}
		public void woppmw(Stream llc, bool a) {
			if (llc == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",63549),tlqbmv.cxgscu(270)));
			}
			// Disposing this `StreamWriter` also closes the caller's `llc` stream.
			StreamWriter streamWriter = new StreamWriter(llc);
			try {
				WritePem(streamWriter, a);
			} finally {
				if (streamWriter != null) {
					((IDisposable) streamWriter).Dispose();
				}
			}
		}
		/// <summary>
		/// No `EnsureKey` call runs here, so a key must already be loaded.
		/// </summary>
		void WritePem(TextWriter writer, bool publicOnly) {
			tlpzbn pemWriter = new tlpzbn(writer);
			if (publicOnly) {
				pemWriter.yyyxle(new tlpyuu(keys.aemnoh));
			} else {
				pemWriter.yyyxle(new tlpyuu(keys.aemnoi));
			}
		}
		public tlpytm qii() {
			return new tlpytm(qij());
		}
		public string skrstx(bool eo)
		{
			// True gives the public encoding; false needs a private half and throws without one.
			return Convert.ToBase64String(GetKeyBytes(eo));
		}
		public void qig(string ep) {
			if (ep == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",60218),tlqbmv.cxgscu(271)));
			}
			try {
				byte[] eb = Convert.FromBase64String(ep);
				LoadKey(eb);
			} catch (Exception) {
				throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("",62348),tlqbmv.cxgscu(272)));
			}
		}
		public void skrstx(RSA eq) {
			if (eq == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",60152),tlqbmv.cxgscu(273)));
			}
			// First converts via `thxkke`; if that raises `CryptographicException`, `qmf` is tried
			// instead.
			try {
				keys = new rtmcay(tlpzbz.thxkke(eq));
			} catch (CryptographicException) {
				keys = new rtmcay(tlpzbz.qmf(eq));
			}
			keySize = eq.KeySize;
		}
		public RSA qij() {
			EnsureKey();
			// Prefers the private half so the returned `RSA` can sign when possible.
			if (keys.aemnoi != null) {
				return tlpzbz.thxkke(keys.aemnoi);
			}
			return tlpzbz.thxkke(keys.aemnoh);
		}
		public static tlpytl skrstx(string er, string a = null) {
			if (er == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",62650),tlqbmv.cxgscu(274)));
			}
			return new tlpytl(tlpyxv.kkwexx(er, a).kkwexx());
		}
		public static tlpytl skrsty(string es) {
			if (es == null) {
				throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("",60498),tlqbmv.cxgscu(275)));
			}
			tlpyxv keyFile = tlpyxv.kkwexx(es, null, null);
			// Returns null instead of throwing when the file reader yields nothing.
			return keyFile == null? null:new tlpytl(keyFile.kkwexx());
		}
		/// <summary>
		/// A pair is tried first and any failure falls back to a public-key parse, so errors from
		/// bad pair data are never seen.
		/// </summary>
		void LoadKey(byte[] data) {
			try {
				LoadKeyPair(data);
			} catch (Exception) {
				LoadPublicKey(data);
			}
		}
		void LoadPublicKey(byte[] data) {
			// The cast throws `InvalidCastException` if the bytes decode to some other object
			// type.
			tlpzdl publicKey = (tlpzdl) tlpzcb.exfcno(data);
			keys = new rtmcay(publicKey);
			keySize = keys.girwac();
		}
		void LoadKeyPair(byte[] data) {
			tlpzev sequence = (tlpzev) tlpzeq.fttkxu(data);
			// Requires the sequence's `ttafwm` to equal the constant before reading the eight
			// fields below.
			if (sequence.ttafwm != tlqbmv.cxgscu(78)) {
				throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("",61813),tlqbmv.cxgscu(276)));
			}
			tlpzig structure = new tlpzig(sequence);
			tlpzdl publicKey = new tlpzdl(tlqbmv.cxgscu(1) != 0, structure.pstdxn, structure.pstdxo);
			tlpzdm privateKey = new tlpzdm(structure.pstdxn, structure.pstdxo, structure.pstdxp, structure.pstdxq, structure.pstdxr, structure.pstdxs, structure.pstdxt, structure.pstdxu);
			keys = new rtmcay(new tlpzcf(publicKey, privateKey));
			keySize = keys.girwac();
		}
		void EnsureKey() {
			// Checks only the public half; callers needing the private half test it themselves.
			if (keys == null || keys.aemnoh == null) {
				throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("",61702),tlqbmv.cxgscu(277)));
			}
		}
		byte[] GetKeyBytes(bool publicOnly) {
			EnsureKey();
			if (publicOnly) {
				return tlpzba.esawdd(keys.aemnoh).qfhomv();
			}
			if (keys.aemnoi == null) {
				throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("",59063),tlqbmv.cxgscu(278)));
			}
			return tlpzbu.nqmbpd(keys.aemnoi).skbhqh.qfhomu();
		}
		/// <summary>
		/// Unlike `GetKeyBytes`, this picks the encoding from what is loaded instead of taking a
		/// flag.
		/// </summary>
		byte[] GetEncodedKey() {
			EnsureKey();
			if (keys.aemnoi == null) {
				return tlpzba.esawdd(keys.aemnoh).qfhomv();
			}
			return tlpzbu.nqmbpd(keys.aemnoi).skbhqh.qfhomu();
		}
	}
}
