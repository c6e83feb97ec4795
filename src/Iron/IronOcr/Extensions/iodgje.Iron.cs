/*
 * Processes a stream of keyword tokens and raw bytes, keeping settings for the current group in
 * fields. ykdiqe matches keywords to record scale, size, parameter and ksjuyc values, and one
 * keyword switches byte input from the hex-digit path to a counted binary path. ykdiqc either
 * collects digits that are decoded into characters on decodedText, or writes bytes into a
 * MemoryStream until the announced count runs out. When ykdiqd ends the group, LoadPicture builds
 * an iodgfx from the collected bytes, applies the recorded scales and sizes, and hands it to
 * ibloqu.lbgelf(). Text output goes to ibloqu.lbgell() through WriteText.
 */
namespace IronOcr.Extensions {
	internal sealed class iodgjv : iodgjn {
		private const int BinaryReadMode = (int)1;

		/// <summary>
		/// Equals the initial readMode, which ykdiqc treats as the hex-digit path.
		/// </summary>
		private const int HexReadMode = (int)0;

		private const int DefaultKindValue = (int)15;

		public const int iblosr = (int)1;

		public const int ibloss = (int)0;

		public const int iblost = (int)3;

		public const int iblosu = (int)0;

		public const int iblosv = (int)7;

		public const int iblosw = (int)5;

		/// <summary>
		/// Number of bytes still expected on the binary path. The binary-start keyword sets it and
		/// ykdiqc decrements it.
		/// </summary>
		private long binaryBytesRemaining;

		private int parameterA;

		private int parameterB;

		private int parameterC = (int)0;

		private int parameterD = (int)0;

		/// <summary>
		/// Receives each character decoded from hex digits. It is created on the first byte that
		/// reaches ykdiqc.
		/// </summary>
		private iodgme decodedText;

		/// <summary>
		/// Created on the first binary byte and passed to LoadPicture in ykdiqd. It is then set
		/// back to null so the next group starts empty.
		/// </summary>
		private global::System.IO.MemoryStream binaryData;

		/// <summary>
		/// Keywords set the four scale fields from token.osbmnv(). They are read only in
		/// LoadPicture, which divides each value by iodiil.agynaj(100) before applying it.
		/// </summary>
		private long firstScaleY = (long)0;

		private long firstScaleX;

		private long secondScaleY;

		private long secondScaleX = (long)0;

		private int kindValue;

		/// <summary>
		/// Zero selects the hex-digit path in ykdiqc. The binary-start keyword sets it to
		/// iodiil.agynah(0). LoadPicture, or the byte count reaching zero, sets it to
		/// iodiil.agynah(1).
		/// </summary>
		private int readMode = (int)0;

		private global::System.Text.StringBuilder pendingText = new global::System.Text.StringBuilder();

		/// <summary>
		/// Collects digits until its length reaches iodiil.agynah(11) in ykdiqc, and is then
		/// replaced by a new builder.
		/// </summary>
		private global::System.Text.StringBuilder hexDigits = new global::System.Text.StringBuilder(iodiil.agynah(1));

		/// <summary>
		/// Default sizes passed to rngsfk in LoadPicture, unless keywords overwrite them with
		/// token.osbmnu().
		/// </summary>
		private int sizeX = iodiil.agynah(49);

		private int sizeY = iodiil.agynah(49);

		/// <summary>
		/// Passes a null owner to the base.
		/// </summary>
		public iodgjv()
		:
		base((iodgje)null)
		{
		}

		public iodgjv(iodgje owner)
		:
		base(owner) {

		}

		/// <summary>
		/// Builds the picture from all bytes collected so far. If construction throws, the
		/// exception is swallowed and picture stays null, so no scaling, sizing or hand-off runs.
		/// </summary>
		private bool LoadPicture() {
			iodgfx picture = null;
			try {
				picture = iodgfx.rngsel (binaryData.ToArray ());
			} catch {
			}
			if (picture != null) {
				// The first scale pair is applied before the second, each with X passed before Y.
				picture.rngsfg (firstScaleX / iodiil.agynaj(100), firstScaleY / iodiil.agynaj(100));
				picture.rngsfg (secondScaleX / iodiil.agynaj(100), secondScaleY / iodiil.agynaj(100));
				picture.rngsfk (sizeX, sizeY);
				try {
					// The two checks are independent, so when both ibloqu.lbgelw() and
					// ibloqu.lbgelv() are true, the same picture is passed to yjounj twice.
					// Exceptions from the hand-off are swallowed.
					if (ibloqu.lbgelw()) {
						ibloqu.lbgelf().yjounj (picture);
					}
					if (ibloqu.lbgelv()) {
						ibloqu.lbgelf().yjounj (picture);
					}
				} catch {
				}
			}
			// readMode is reset whether or not the picture was built, so later bytes leave the
			// binary path.
			readMode = (int)(iodiil.agynah(1));
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Sends the whole pendingText buffer through WriteText. The buffer itself is not cleared
		/// here.
		/// </summary>
		private void FlushText() {
			{
				WriteText (pendingText.ToString ());
			}
		}

		private void WriteText(string text) {
			// When the skrwhe flag of ibloqu.lbgelm() is set, a fixed text element is emitted
			// ahead of the given text and the flag is then reassigned. Whether the prefix appears
			// depends on that flag at each call.
			if (ibloqu.lbgelm().skrwhe) {
				ibloqu.lbgell ().ritapq (new iodgll (iodiio.agynar ("", 62665)));
				ibloqu.lbgelm().skrwhe = iodiil.agynah(1) != 0;
			}
			// Text is written only when its length exceeds iodiil.agynah(1). Shorter text is
			// dropped, although any prefix above has already been emitted.
			if (text.Length > (int)(iodiil.agynah(1))) {
				ibloqu.lbgell ().ritapq (new iodgll (text));
			}
		}

		/// <summary>
		/// Flushes buffered text when ibloqu.lbgelw() holds and the buffer is longer than
		/// iodiil.agynah(1). ykdiqg does the same.
		/// </summary>
		public override bool ykdiqb() {
			{
				if (ibloqu.lbgelw() && pendingText.Length > (int)(iodiil.agynah(1))) {
					FlushText ();
				}
			}
			return iodiil.agynah(0) != 0;
		}

		public override bool ykdiqc(int byteValue) {
			{
				// Before the byte is handled, a buffer longer than iodiil.agynah(286) is flushed,
				// which limits how much text can build up.
				if (ibloqu.lbgelw() && pendingText.Length > (int)(iodiil.agynah(286))) {
					FlushText ();
				}
			}
			if (decodedText == null) {
				decodedText = new iodgme ();
			}
			int mode = readMode;
			// A nonzero readMode stores the byte only when it equals iodiil.agynah(0). Any other
			// nonzero mode ignores the byte.
			if (mode != 0) {
				if (mode == iodiil.agynah(0)) {
					if (binaryData == null) {
						binaryData = new global::System.IO.MemoryStream ();
					}
					binaryData.WriteByte ((byte)byteValue);
					binaryBytesRemaining -= iodiil.agynah(0);
					// readMode switches back only when the count lands exactly on zero.
					if (binaryBytesRemaining == 0L) {
						readMode = (int)(iodiil.agynah(1));
					}
				}
			} else {
				// Digits accumulate until the buffer holds iodiil.agynah(11) characters. They are
				// then parsed as one number using the NumberStyles given by iodiil.agynah(3690),
				// and the result is cast to char.
				hexDigits.Append (byteValue);
				if (hexDigits.Length == (int)(iodiil.agynah(11))) {
					try {
						// A failed parse is swallowed and the digits are discarded anyway, so one
						// bad group does not carry into the next.
						decodedText.pnebfr ((char)int.Parse (hexDigits.ToString (), (global::System.Globalization.NumberStyles)iodiil.agynah(3690)));
					} catch {
					}
					hexDigits = new global::System.Text.StringBuilder();
				}
			}
			return iodiil.agynah(0) != 0;
		}

		public override bool ykdiqd() {
			// xfkypq runs before any flushing or picture loading.
			xfkypq();
			// Under ibloqu.lbgelw(), the group ends by flushing text, loading any collected
			// picture, and writing a fixed closing text. The early return then skips the lbgelv
			// branch below.
			if (ibloqu.lbgelw()) {
				if (pendingText.Length > (int)(iodiil.agynah(1))) {
					FlushText ();
				}
				if (binaryData != null) {
					LoadPicture ();
					// Clearing binaryData keeps the same bytes from being loaded again at the next
					// group end.
					binaryData = null;
				}
				WriteText (iodiio.agynar("", 63452));
				return iodiil.agynah(0) != 0;
			}
			// Without lbgelw, pictures are loaded only under ibloqu.lbgelv(), and no text is
			// flushed or written.
			if (ibloqu.lbgelv() && binaryData != null) {
				LoadPicture ();
				binaryData = null;
			}
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Compares the token's keyword against a fixed set of strings. A match can record a value
		/// from the token, set ksjuyc, call ibloqu.lbgemr(), or start binary input.
		/// </summary>
		public override bool ykdiqe(iodgjy token) {
			string keyword = token.lbqpfw;
			bool handled = iodiil.agynah(1) != 0;
			bool finished = (byte)iodiil.agynah(1) != 0;
			// Both blocks run when both lbgelw and lbgelv are true. Each check is a separate if,
			// so a keyword that matches several checks runs every matching branch in order.
			if (ibloqu.lbgelw()) {
				// finished is reassigned here before any matching; its final value decides whether
				// the output switch at the end is reached.
				finished = (byte)iodiil.agynah(0) != 0;
				if (keyword.Equals (iodiio.agynar("", 60106))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 58221))) {
					finished = (byte)iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 61196))) {
					finished = (byte)iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 59287))) {
					finished = (byte)iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60818))) {
					handled = iodiil.agynah(0) != 0;
				}
				// ksjuyc is assigned only in this first block. The lbgelv block accepts the same
				// keywords without changing ksjuyc.
				if (keyword.Equals (iodiio.agynar("", 62174))) {
					handled = iodiil.agynah(0) != 0;
					ksjuyc = iodiil.agynah(1);
				}
				if (keyword.Equals (iodiio.agynar("", 62281))) {
					handled = iodiil.agynah(0) != 0;
					ksjuyc = iodiil.agynah(11);
				}
				if (keyword.Equals (iodiio.agynar("", 60728))) {
					handled = iodiil.agynah(0) != 0;
					ksjuyc = iodiil.agynah(0);
				}
				if (keyword.Equals (iodiio.agynar("", 60458))) {
					handled = iodiil.agynah(0) != 0;
					ksjuyc = iodiil.agynah(1);
				}
				if (keyword.Equals (iodiio.agynar("", 63577))) {
					handled = iodiil.agynah(0) != 0;
					ksjuyc = iodiil.agynah(1);
				}
				if (keyword.Equals (iodiio.agynar("", 59009))) {
					handled = iodiil.agynah(0) != 0;
					ksjuyc = iodiil.agynah(7);
				}
				if (keyword.Equals (iodiio.agynar("", 60635))) {
					handled = iodiil.agynah(0) != 0;
					ksjuyc = iodiil.agynah(1);
				}
				if (keyword.Equals (iodiio.agynar("", 60178))) {
					handled = iodiil.agynah(0) != 0;
					ksjuyc = iodiil.agynah(8);
				}
				if (keyword.Equals (iodiio.agynar("", 63573))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 63697))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60682))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 59515))) {
					secondScaleX = token.osbmnv();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 62667))) {
					secondScaleY = token.osbmnv();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 58253))) {
					firstScaleX = token.osbmnv();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 57583))) {
					firstScaleY = token.osbmnv();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60073))) {
					sizeX = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60734))) {
					sizeY = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 61936))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 59287))) {
					finished = (byte)iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 63362))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 61286))) {
					parameterD = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60468))) {
					parameterA = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60953))) {
					parameterB = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60241))) {
					parameterC = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 58427))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 57938))) {
					handled = iodiil.agynah(0) != 0;
				}
				// Starts binary input. readMode selects the binary path in ykdiqc, the count comes
				// from token.osbmnv(), and the same count is passed to ibloqu.lbgemp.
				if (keyword.Equals (iodiio.agynar("", 57937))) {
					readMode = iodiil.agynah(0);
					binaryBytesRemaining = token.osbmnv();
					ibloqu.lbgemp (binaryBytesRemaining);
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 57390))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 61196))) {
					finished = (byte)iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 62689))) {
					handled = iodiil.agynah(0) != 0;
				}
			}
			if (ibloqu.lbgelv()) {
				if (keyword.Equals (iodiio.agynar("", 60106))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 58221))) {
					finished = (byte)iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				// Only handled is set here before lbgemr, so finished keeps its earlier value for
				// this match.
				if (keyword.Equals (iodiio.agynar("", 61196))) {
					handled = iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60818))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 62174))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 62281))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60728))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60458))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 63577))) {
					handled = iodiil.agynah(0) != 0;
				}
				// Under lbgelv this keyword calls ibloqu.lbgemr() and sets finished. In the first
				// block it only sets ksjuyc.
				if (keyword.Equals (iodiio.agynar("", 59009))) {
					finished = (byte)iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60635))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60178))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 63573))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 63697))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60682))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 59515))) {
					secondScaleX = token.osbmnv();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 62667))) {
					secondScaleY = token.osbmnv();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 58253))) {
					firstScaleX = token.osbmnv();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 57583))) {
					firstScaleY = token.osbmnv();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60073))) {
					sizeX = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60734))) {
					sizeY = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 61936))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 59287))) {
					finished = (byte)iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 63362))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 61286))) {
					parameterD = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60468))) {
					parameterA = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60953))) {
					parameterB = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 60241))) {
					parameterC = token.osbmnu();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 58427))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 57938))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 57937))) {
					readMode = iodiil.agynah(0);
					binaryBytesRemaining = token.osbmnv();
					ibloqu.lbgemp (binaryBytesRemaining);
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 57390))) {
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 61196))) {
					finished = (byte)iodiil.agynah(0) != 0;
					ibloqu.lbgemr();
					handled = iodiil.agynah(0) != 0;
				}
				if (keyword.Equals (iodiio.agynar("", 62689))) {
					handled = iodiil.agynah(0) != 0;
				}
			}
			// When finished is true, the keyword result is returned directly and the token is not
			// echoed.
			if (finished) {
				return handled;
			}
			// Otherwise ibloqu.lbgelc() picks the output. Cases 0 and 1 flush buffered text and
			// write the token's ToString text, case 2 only marks handled, and any other value sets
			// handled from iodiil.agynah(1).
			int outputKind = ibloqu.lbgelc();
			switch (outputKind) {
			case (int)0 :
				FlushText ();
				WriteText (token.ToString ());
				handled = iodiil.agynah(0) != 0;
				break;
			case (int)1 :
				FlushText ();
				WriteText (token.ToString ());
				handled = iodiil.agynah(0) != 0;
				break;
			case (int)2 :
				handled = iodiil.agynah(0) != 0;
				break;
			default:
				handled = iodiil.agynah(1) != 0;
				break;
			}
			return handled;
		}

		public override bool ykdiqg() {
			{
				if (ibloqu.lbgelw() && pendingText.Length > (int)(iodiil.agynah(1))) {
					FlushText ();
				}
			}
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Set by keywords in ykdiqe under ibloqu.lbgelw(). Only code inside this class can set it.
		/// </summary>
		public int ksjuyc {
			get { return kindValue; }
			private set { kindValue = value; }
		}
	}
}
