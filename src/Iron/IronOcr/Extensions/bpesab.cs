/*
 * Wraps an RSA key pair: it creates, loads, converts and saves keys, and signs or checks data with
 * them. The nested yiqcmd holds the public part and an optional private part. Every public
 * operation reads from or replaces the shared keys field. Keys are loaded by trying the
 * private-key encoding first and the public one second. Output prefers the private part when
 * present, except where a public-only choice is asked for. A key must be generated with xwmtpn or
 * loaded before signing, saving or converting, or InvalidOperationException is thrown.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace IronOcr.Extensions
{
	internal sealed partial class bpesab : bpesbc, bpesft, bpesbd, bpesaa, bpesbb
	{
		/// <summary>
		/// Pairs a public part (msgoro) with an optional private part (msgorp); only the
		/// private-key constructors set msgorp.
		/// </summary>
		internal sealed class yiqcmd
		{
			public bpeskb msgoro;

			public bpeskc msgorp;

			public yiqcmd(bpesiv pk)
			{
				msgoro = (bpeskb)pk.axbfsd;
				msgorp = (bpeskc)pk.axbfse;
			}

			/// <summary>
			/// Builds the public part from the private key's blmuqp and wlitmm, so a private key
			/// alone still gives both halves.
			/// </summary>
			public yiqcmd(bpeskc pl)
			{
				msgoro = new bpeskb(wamcrq: false, pl.blmuqp, pl.wlitmm);
				msgorp = pl;
			}

			public yiqcmd(bpeskb pm)
			{
				msgoro = pm;
			}

			/// <summary>
			/// Reads the size from blmuqp, taking it from the private part first and from the
			/// public part second.
			/// </summary>
			public int brrprs()
			{
				bpesgr modulus = null;
				if (msgorp != null)
				{
					modulus = msgorp.blmuqp;
				}
				else if (msgoro != null)
				{
					modulus = msgoro.blmuqp;
				}
				return modulus.hwdvhi;
			}
		}

		private int keySize;

		/// <summary>
		/// Stays null until a key is generated, loaded or set from an RSA object.
		/// </summary>
		private yiqcmd keys;

		/// <summary>
		/// Decides whether WriteBinary and WriteXml emit the public key.
		/// </summary>
		private bool serializePublicKey;

		public bool xlrfkr => true;

		/// <summary>
		/// Negative values throw; zero is accepted and used as-is by xwmtpn.
		/// </summary>
		public int xlrfks
		{
			get
			{
				return keySize;
			}
			set
			{
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException(bpespg.pyapmn("ŏB쥍䔹테儼붼ꠣ㲜禩厈橩鋂䨁쁕蛢씼낥䕱᲎픲ۑ׼\"\"뤽਩먠뺤쥧⌰ᡶ磱䞙䙝똀ⶄ寴制Ὤ㶥ଚ㲚⨽핍鳄", 456677076));
				}
				keySize = value;
			}
		}

		public bool xlrfkq
		{
			get
			{
				return serializePublicKey;
			}
			set
			{
				serializePublicKey = value;
			}
		}

		public bool xlrfkt
		{
			get
			{
				return keys != null && keys.msgoro != null;
			}
		}

		public bool xlrfku
		{
			get
			{
				return keys != null && keys.msgorp != null;
			}
		}

		/// <summary>
		/// Get returns the private encoding when present, otherwise the public one; set turns any
		/// LoadKey failure into ArgumentException.
		/// </summary>
		public byte[] rrdpxv
		{
			get
			{
				return GetBestKeyBytes();
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(bpespg.pyapmn("ŏB쥍㑏갋뎴力凖䭤亨젼昇倈둫ਲ櫸肗全ߜ掼ܼ読縙俯䠄ۺ玤頝䞷놤⤨ꥱ鰯그袳邵", 439229796));
				}
				try
				{
					LoadKey(value);
				}
				catch (Exception)
				{
					throw new ArgumentException(bpespg.pyapmn("ʻ嘯奰튴㕔㵼쁐鿼ᶘ⓼酚㭣렫鵑隼혦罕熼檿ʥ鼙쾪⟪꩝檵甲ծ痱ջ賻", 438208522));
				}
			}
		}

		public RSA rrdpxw
		{
			get
			{
				return xwmtpy();
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(bpespg.pyapmn("ŏB쥍㑏갋뎴ꐹ좒㹄敗偘珤䗜ꀻ쵼灯᧑队낮秶뵺짼䍆⽨梫ᤉ㼠Ꭻ彞ៀ㦔鳊", 444130880));
				}
				xwmtpx(value);
			}
		}

		public static bpesab xwmtpk(string oj)
		{
			bpesab key = new bpesab();
			key.xwmtpw(oj);
			return key;
		}

		/// <summary>
		/// Builds a public-only key, wrapping each of bpesek's two values in a bpesgr whose first
		/// argument is 1.
		/// </summary>
		public static bpesab xwmtpl(byte[] ok)
		{
			if (ok == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn("͚孊奋멡㙬긮㦡凋䅚区觿䢘鯛듴솷ﳨ漣눻싾줌⦕唬펃蝵媩囚色즁䫧뮖닩෾⚠졥", 455881841));
			}
			bpesek publicKeyData = new bpesek(ok);
			return new bpesab(new yiqcmd(new bpeskb(wamcrq: false, new bpesgr(1, publicKeyData.xqyygl), new bpesgr(1, publicKeyData.xqyygm))));
		}

		public static bpesab xwmtpm(byte[] ol, string om = null)
		{
			if (ol == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn("͚孊奋햾㝴㹫忽北䊎濄碸쌮鴷닺퉳랇녪姦阮饙戛䄵ʝ맇➖恉賯湼偓쫍贉苲䍊ߚ떔ವ軆溞⮈谈", 455531627));
			}
			// Passes the optional om through to bpesel.iwdkip and keeps the key pair from iwdkit.
			return new bpesab(bpesel.iwdkip(ol, om).iwdkit());
		}

		public bpesab(RSA on)
		{
			xwmtpx(on);
		}

		public bpesab(RSA oo, bool op)
		{
			xwmtpx(oo);
			xlrfkq = op;
		}

		/// <summary>
		/// Only records the size and turns serialization on; no key exists until xwmtpn runs.
		/// </summary>
		public bpesab(int oq)
		{
			if (oq < 0)
			{
				throw new ArgumentOutOfRangeException(bpespg.pyapmn("Ϊ蜪碔矟纶缸㬩鯨䰴恷海畴聳㑛ʸ뽅쬝텓陮爄嵶麆崙乪후㟇簗眎ᐫ⤃ॿ㜹ٽ좀ッ", 462617370));
			}
			keySize = oq;
			xlrfkq = true;
		}

		public bpesab()
			: this(bpeusp.vskuhm(55))
		{
		}

		/// <summary>
		/// Takes keySize from the supplied keys, so it always matches the loaded modulus.
		/// </summary>
		internal bpesab(yiqcmd @or)
		{
			if (@or == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn("Ϊ蜪礓盰冽塑ᐻﰡᔘ瀅┴䩎ᇛ撍兞ᷜⶍ뮱ꐬ伬ᆚ⽲셞진闖쯣ʫ췶頮蕯嬽냷贼ヷ쩠", 462234855));
			}
			keys = @or;
			keySize = @or.brrprs();
		}

		public string xlrfkv
		{
			get
			{
				return bpespg.pyapmn("Ξ荪短畨缽曰䬩詫Δ湡疳異耫向ለ䬊볎鱃ː䄉∉ЍⴼⰫ샳멒좂⤰겅ꝱ墿昐먓奐꛼☡", 462935928);
			}
		}

		/// <summary>
		/// Generates a new pair of keySize bits and replaces any current keys.
		/// </summary>
		public void xwmtpn()
		{
			bpeskm generator = new bpeskm();
			bpeska parameters = new bpeska(bpesgr.exvpia(bpeusp.vskuhm(4)), new bpesit(), keySize, bpeusp.vskuhm(88));
			generator.wxnffv(parameters);
			keys = new yiqcmd(generator.wxnffw());
		}

		/// <summary>
		/// Signing needs the private part and hashes the whole array in one call before returning
		/// the signature.
		/// </summary>
		public byte[] xwmtqh(byte[] yoj)
		{
			if (yoj == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn("ͺ莘硩铪佌仲詆䙊犭爃眶晻퍘晆렽꣹쾾ꆬ즱솦蝖槕ὼ원ㄇ嶻校", 457372080));
			}
			if (keys == null || keys.msgorp == null)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 59328), bpeusp.vskuhm(291)));
			}
			bpesjt signer = new bpesjt(new bpeskw());
			signer.vtabjd(value: true, keys.msgorp);
			signer.vtabjf(yoj, 0, yoj.Length);
			return signer.vtabjg();
		}

		/// <summary>
		/// Verification needs only the public part; yoo is the data and yop the signature checked
		/// against it.
		/// </summary>
		public bool xwmtqi(byte[] yoo, byte[] yop)
		{
			if (yoo == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn("͚孊奋멡㙬긮㦡凋䅚区觿䢘鯛듴솷ﳨ漣눻싾줌⦕唦펂蜔媶囌艄즙䫜뾘닡൰᚛quot#즅", 457105505));
			}
			if (yop == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn("͚孊奋멡㙬긮㦡凋䅚区觿䢘鯛듴솷ﳨ漣눻싾줌⦕唬펃蝵媩囚色즁䫧뮖닩නᚼ졥", 456135559));
			}
			if (keys == null || keys.msgoro == null)
			{
				throw new InvalidOperationException(bpespg.pyapmn("͚孊奋츰㙪권㤐凘䝟区蟿䠭邯등솱ﯘ漕놪횽줉⤔唦펂蜔媶囌艄즙䫜뾘닡൰᚛quot#즅", 461294043));
			}
			bpesjt verifier = new bpesjt(new bpeskw());
			verifier.vtabjd(value: false, keys.msgoro);
			verifier.vtabjf(yoo, 0, yoo.Length);
			return verifier.vtabjh(yop);
		}

		/// <summary>
		/// Picks XML or binary reading from the runtime type; any other object is silently ignored.
		/// </summary>
		void bpesft.xwmtqj(object yov)
		{
			XmlReader xmlReader = yov as XmlReader;
			if (xmlReader != null)
			{
				xwmtpp((XmlReader)yov);
				return;
			}
			if (yov is BinaryReader)
			{
				ReadBinary((BinaryReader)yov);
			}
		}

		/// <summary>
		/// Expects an Int32 length and then that many public-key bytes. A length of zero or less
		/// means no key is stored, which matches WriteBinary's 0 marker.
		/// </summary>
		private void ReadBinary(BinaryReader reader)
		{
			int length = reader.ReadInt32();
			if (length > 0)
			{
				byte[] data = reader.ReadBytes(length);
				LoadPublicKey(data);
			}
		}

		void bpesft.xwmtqk(object ypd)
		{
			XmlWriter xmlWriter = ypd as XmlWriter;
			if (xmlWriter != null)
			{
				WriteXml((XmlWriter)ypd);
				return;
			}
			if (ypd is BinaryWriter)
			{
				WriteBinary((BinaryWriter)ypd);
			}
		}

		/// <summary>
		/// Writes a zero length when serialization is off, so ReadBinary skips the key.
		/// </summary>
		private void WriteBinary(BinaryWriter writer)
		{
			if (!xlrfkq)
			{
				writer.Write(0);
				return;
			}
			byte[] data = GetKeyBytes(publicOnly: true);
			writer.Write(data.Length);
			writer.Write(data);
		}

		/// <summary>
		/// Writes nothing at all when serialization is off; otherwise writes one element holding
		/// the Base64 public key.
		/// </summary>
		private void WriteXml(XmlWriter writer)
		{
			if (!xlrfkq)
			{
				return;
			}
			byte[] data = GetKeyBytes(publicOnly: true);
			writer.WriteElementString(bpespg.pyapmn("΄恴间箚缢㎬鳮㖰俳暚ള", 449436215), Convert.ToBase64String(data));
		}

		public void xwmtps(string ow, bool ox)
		{
			if (ow == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59754), bpeusp.vskuhm(297)));
			}
			if (ow.Length == 0)
			{
				throw new ArgumentException(bpespg.pyapmn("΄恴ሓ˄軱㉂斃ݼ旉䪏蚟ۋ뒠先⦬⾛౥㽙쿏붉쿝羞獼찋澃蒔思孫鸯抱룁홼쌭欯敚컼", 450528129));
			}
			// StreamWriter creates the file or overwrites an existing one.
			using (StreamWriter streamWriter = new StreamWriter(ow))
			{
				WritePem(streamWriter, ox);
			}
		}

		public void xwmtql(Stream ypm, bool ypn)
		{
			if (ypm == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62025), bpeusp.vskuhm(299)));
			}
			// Disposing the StreamWriter also closes the caller's stream.
			using (StreamWriter streamWriter = new StreamWriter(ypm))
			{
				WritePem(streamWriter, ypn);
			}
		}

		/// <summary>
		/// publicOnly true writes the public part; false writes the private part.
		/// </summary>
		private void WritePem(TextWriter writer, bool publicOnly)
		{
			bpesid pemWriter = new bpesid(writer);
			if (publicOnly)
			{
				pemWriter.oflxbr(new bpesbk(keys.msgoro));
				return;
			}
			pemWriter.oflxbr(new bpesbk(keys.msgorp));
		}

		public bpesac xwmtpu()
		{
			return new bpesac(xwmtpy());
		}

		/// <summary>
		/// pa true gives the public encoding; false needs the private part.
		/// </summary>
		public string xwmtpv(bool pa)
		{
			return Convert.ToBase64String(GetKeyBytes(pa));
		}

		/// <summary>
		/// Any Base64 or key-parsing failure is rethrown as InvalidOperationException, and the
		/// inner exception is dropped.
		/// </summary>
		public void xwmtpw(string pb)
		{
			if (pb == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63082), bpeusp.vskuhm(300)));
			}
			try
			{
				byte[] data = Convert.FromBase64String(pb);
				LoadKey(data);
			}
			catch (Exception)
			{
				throw new InvalidOperationException(bpespg.pyapmn("͚孊塩츳㙪긮㥡尝䉰啂爃硱閉鱂븷裒혦쳼飉丹˯浪ᵦ㭘Ꙍ㹩ሾ᧸㹠쿍᳘⽖䂩㶋֩㼃ꜣ缲", 455818027));
			}
		}

		/// <summary>
		/// Tries the ukrryv conversion first; a CryptographicException there falls back to ukrryx.
		/// keySize is then copied from the RSA object.
		/// </summary>
		public void xwmtpx(RSA pc)
		{
			if (pc == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59565), bpeusp.vskuhm(302)));
			}
			try
			{
				keys = new yiqcmd(bpesip.ukrryv(pc));
			}
			catch (CryptographicException)
			{
				keys = new yiqcmd(bpesip.ukrryx(pc));
			}
			keySize = pc.KeySize;
		}

		/// <summary>
		/// Returns an RSA built from the private part when present, otherwise a public-only one.
		/// </summary>
		public RSA xwmtpy()
		{
			EnsureKey();
			if (keys.msgorp != null)
			{
				return bpesip.ukrrza(keys.msgorp);
			}
			return bpesip.ukrryz(keys.msgoro);
		}

		public static bpesab xwmtpz(string pd, string pe = null)
		{
			if (pd == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn("͚孊奋멡㙬긮㨡尫䅰嵂爃磿閘鲥뙠锻얭쿞㏽齏≫鬯㙵ᖺ晶", 455940377));
			}
			return new bpesab(bpesel.iwdkio(pd, pe).iwdkit());
		}

		/// <summary>
		/// Returns null, not an exception, when bpesel.iwdkin yields no reader.
		/// </summary>
		public static bpesab xwmtqa(string pf)
		{
			if (pf == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn("͚孊奋멡㙬긮㩡凟䱚宥旼雿肱늌떫퉜׶胮遼ꔷ僺⚽ⳋᶉ艛湏", 457370106));
			}
			bpesel reader = bpesel.iwdkin(pf, null, null);
			if (reader == null)
			{
				return null;
			}
			return new bpesab(reader.iwdkit());
		}

		/// <summary>
		/// A failed private parse falls back to the public parse; only a failure there reaches the
		/// caller.
		/// </summary>
		private void LoadKey(byte[] data)
		{
			try
			{
				LoadPrivateKey(data);
			}
			catch (Exception)
			{
				LoadPublicKey(data);
			}
		}

		private void LoadPublicKey(byte[] data)
		{
			// The cast throws if the decoded key is not a bpeskb.
			bpeskb publicKey = (bpeskb)bpesir.tyuvki(data);
			keys = new yiqcmd(publicKey);
			keySize = keys.brrprs();
		}

		private void LoadPrivateKey(byte[] data)
		{
			bpesll sequence = (bpesll)bpeslg.kpigvo(data);
			// Rejects a parsed sequence whose rdrytr differs from the expected value before any
			// fields are read.
			if (sequence.rdrytr != bpeusp.vskuhm(21))
			{
				throw new InvalidOperationException(bpespg.pyapmn("͚孊塩츳╼ႄꨡ凚䍖爃祲閘袣뙠쿱쮽雬钪뚳룔㦃俖軔꥝鱄碆轅쇯塻", 457294529));
			}
			bpesow privateKeyData = new bpesow(sequence);
			// The first two fields make up the public key; all eight fields make up the private
			// key.
			bpesiu publicKey = new bpeskb(wamcrq: false, privateKeyData.jayeer, privateKeyData.jayees);
			bpesiu privateKey = new bpeskc(privateKeyData.jayeer, privateKeyData.jayees, privateKeyData.jayeet, privateKeyData.jayeeu, privateKeyData.jayeev, privateKeyData.jayeew, privateKeyData.jayeex, privateKeyData.jayeey);
			keys = new yiqcmd(new bpesiv(publicKey, privateKey));
			keySize = keys.brrprs();
		}

		/// <summary>
		/// Checks for the public part only; callers that need the private part test for it
		/// separately.
		/// </summary>
		private void EnsureKey()
		{
			if (keys == null || keys.msgoro == null)
			{
				throw new InvalidOperationException(bpespg.pyapmn("͚孊塩츳㙪긮㨡尬䭤卨뤫掺寿饑룍낽胭楟魿≬⒯嶧帐᷉氰뷈吏米䐶鱸Ⰶ佊ﰨ께糬 吐剼覝셛쥈⦊哾訰캱簆", 456206633));
			}
		}

		/// <summary>
		/// publicOnly true returns the public encoding; false throws when no private part is
		/// present.
		/// </summary>
		private byte[] GetKeyBytes(bool publicOnly)
		{
			EnsureKey();
			if (publicOnly)
			{
				return bpeshq.kqtudi(keys.msgoro).mwyoau();
			}
			if (keys.msgorp == null)
			{
				throw new InvalidOperationException(bpespg.pyapmn("͚孊塩츳㙪긮㥡尫䅰嵊爃璸闢鱥뙠麬업쿚㟮黲⁵⦲䖦࿳㙨ꔉ㶫༪콩类", 454374021));
			}
			return bpesik.qkwjhb(keys.msgorp).tykprf.mwyoas();
		}

		/// <summary>
		/// Gives the same bytes as GetKeyBytes(false) when a private part exists, otherwise the
		/// same as GetKeyBytes(true).
		/// </summary>
		private byte[] GetBestKeyBytes()
		{
			EnsureKey();
			if (keys.msgorp != null)
			{
				return bpesik.qkwjhb(keys.msgorp).tykprf.mwyoas();
			}
			return bpeshq.kqtudi(keys.msgoro).mwyoau();
		}
	}
}
