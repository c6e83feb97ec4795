/*
 * Holds one document's header, settings, info object and current output writer, and turns them
 * into a byte stream. Elements passed to ritapq either join the header's stylesheet list (iodgkz)
 * or are written to the stream the current writer exposes, and the last one written is remembered.
 * ritapr encodes text one character at a time into raw bytes, prefixed escapes, line, tab and
 * page-break sequences. ritapy picks the writer type from settings.amcuwx. ritaqb emits the
 * opening bytes, start bytes, header, writer content and closing bytes in that order.
 */
namespace IronOcr.Extensions {

	using System;

    sealed class iodgkv:iodgid {

		/// <summary>
		/// Only read by ritaps and set by ritaqa.
		/// </summary>
		private bool optionEnabled;
		private iodgle outputWriter;
		private readonly iodgkw documentHeader;
		private readonly iodgkx settings;
		private iodgia lastElement;
		private readonly iodgie documentInfo;
		/// <summary>
		/// Records each id ritapx has returned, so the same id is never handed out twice within
		/// this document.
		/// </summary>
		private readonly System.Collections.ArrayList usedIds;
        
		/// <summary>
		/// The document passes null to its base because it has no owner document. The default
		/// writer, iodglj, is the same one ritapy selects for setting value 2 and falls back to on
		/// IOException.
		/// </summary>
		public iodgkv():base(null) {
			outputWriter=new iodglj();
			documentInfo=new iodgie(this);
			documentHeader=new iodgkw(this);
			documentHeader.rbpwal();
			usedIds=new System.Collections.ArrayList();
			settings=new iodgkx(this);
		}

		/// <summary>
		/// Compares text characters with pattern bytes starting at offset. The caller must ensure
		/// offset plus pattern length fits in text, as ritapr does before calling: offset 3 with a
		/// 4-byte pattern checks text[3] to text[6].
		/// </summary>
		private static bool ritapp(string text,int offset,byte[] pattern) {
			for (int i=0;i<pattern.Length;i++) {
				if (text[offset]!=pattern[i])
				{ return false;}
				offset++;}
			return true;
		}

       
        /// <summary>
        /// Byte sequences used as escape prefixes and markers by ritapr and ritaqb.
        /// </summary>
        private static readonly byte[] escapePrefixBytes=iodgfk.bdjutg(iodiio.agynar("",62725));
		private static readonly byte[] hexPrefixBytes=iodgfk.bdjutg(iodiio.agynar("",60002));
		private static readonly byte[] lineBreakBytes=iodgfk.bdjutg(iodiio.agynar("",58389));
		private static readonly byte[] pageMarkerBytes=iodgfk.bdjutg(iodiio.agynar("",63552));
		private static readonly byte[] pageBreakBytes=iodgfk.bdjutg(iodiio.agynar("",57364));
		private static readonly byte[] paragraphBytes=iodgfk.bdjutg(iodiio.agynar("",59715));
		private static readonly byte[] tabBytes=iodgfk.bdjutg(iodiio.agynar("",63032));
		private static readonly byte[] unicodePrefixBytes=iodgfk.bdjutg(iodiio.agynar("",58299));
		/// <summary>
		/// Static and shared by every instance, hence the lock in ritapx.
		/// </summary>
		private static readonly System.Random idRandom=new System.Random();
		private static readonly byte[] documentStartBytes=iodgfk.bdjutg(iodiio.agynar("",62907));
       

		/// <summary>
		/// An IOException while writing is swallowed; because lastElement is assigned after the
		/// write, it keeps its previous value in that case.
		/// </summary>
		public void ritapq(iodgia element) {
			try {
				if (element is iodgkz) {
					documentHeader.rbpwam((iodgkz) element);
				} else {
					if (element is iodgkk) {
						((iodgkk) element).skqxav(true);
					}

					element.xrmycy(outputWriter.xyuqsu());
					lastElement=element;
				}
			} catch (System.IO.IOException)
			{}
		}

		/// <summary>
		/// A null stream throws, while null or empty text writes nothing. The branch order matters:
		/// control characters first, then the three escaped characters, then the page marker, then
		/// the raw-byte, hex and decimal fallbacks.
		/// </summary>
		public void ritapr(System.IO.Stream stream,string text,bool useHex,bool softLineBreaks) {
			if (stream==null)
			{ throw new System.ArgumentException(iodiio.agynar("",58908));}
			// When this flag is set, characters above the agynah(240) limit skip the raw-byte
			// branch and fall through to the hex or decimal form.
			bool useScriptPurify=settings.amcuxe();
			if (text==null)
			{ return;}
			int numStrings;numStrings=text.Length;
			if (numStrings==0)
			{ return;}
			byte[] rkeyb=null;
			for (int i=0;i<numStrings;++i) {
				char c=text[i];
				if (c<iodiil.agynah(44))
				{
					if (c==iodiil.agynah(50)) {
						// softLineBreaks chooses between the line-break and paragraph sequences.
						rkeyb=softLineBreaks?lineBreakBytes:paragraphBytes;
						stream.Write(rkeyb,0,rkeyb.Length);
					} else if (c==iodiil.agynah(21)) {
						stream.Write(tabBytes,0,tabBytes.Length);
					} else {
						stream.WriteByte((byte)iodiil.agynah(152));
					}
				}
				else if (c==iodiil.agynah(17)||c==iodiil.agynah(241)||c==iodiil.agynah(155)) {
					stream.Write(escapePrefixBytes,0,escapePrefixBytes.Length);
					stream.WriteByte((byte)c);
				} else if (c==iodiil.agynah(1552) && (numStrings-i)>=pageMarkerBytes.Length&& ritapp(text,i,pageMarkerBytes)) {
					stream.Write(pageBreakBytes,0,pageBreakBytes.Length);
					// Skips the rest of the marker; the loop's ++i then moves past it: a 5-char
					// marker at i=10 sets i to 14, then 15.
					i+=pageMarkerBytes.Length-1;
				} else if (c<=iodiil.agynah(53) && !(c>iodiil.agynah(240) && useScriptPurify)) {
					stream.WriteByte((byte)c);
				} else if (useHex && c<=iodiil.agynah(53)) {
					stream.Write(hexPrefixBytes,0,hexPrefixBytes.Length);
					// Copies agynah(11) bytes from the table iodgkk.irxjzr, starting at the
					// character code times that width.
					stream.Write(iodgkk.irxjzr,c*iodiil.agynah(11),iodiil.agynah(11));
				} else {
					stream.Write(unicodePrefixBytes,0,unicodePrefixBytes.Length);
					string digits=((short) c).ToString();
					for (int k=0;k<digits.Length;k++) {
						stream.WriteByte((byte) digits[k]);
					}
					stream.WriteByte((byte)iodiil.agynah(152));
				}
			}

		}

		public bool ritaps() {
			return optionEnabled;
		}

		public iodgkw ritapt() {
			return documentHeader;
		}

		public iodgkx ritapu() {
			return settings;
		}

		public iodgia ritapv() {
			return lastElement;
		}

		public iodgie ritapw() {
			return documentInfo;
		}

		/// <summary>
		/// Draws random values below agynah(3699) and retries until one has not yet been issued.
		/// </summary>
		public int ritapx() {
			for (;;) {
				int retVal;
				lock (idRandom) {
					retVal=idRandom.Next(iodiil.agynah(3699));
				}
				if (!usedIds.Contains(retVal)) {
					usedIds.Add(retVal);
					return retVal;
				}
			}
		}

		public void ritapy() {
			try {
				int method;method=settings.amcuwx();
				// Setting 3 selects iodgli, 2 selects iodglj and 1 selects iodglh; any other value
				// throws ArgumentException, which the IOException handler does not catch.
				switch (method-1) {
					case 2:
						// Replaces the writer instance, so elements written earlier stay with the
						// previous writer object.
						outputWriter=new iodgli();
						break;
	
					case 1:
						outputWriter=new iodglj();
						break;
					case 0:
						outputWriter=new iodglh();
						break;
					default:
						throw new System.ArgumentException(iodiio.agynar("",62970));
				}
			} catch (System.IO.IOException){
				outputWriter=new iodglj();
			}
		}

		public void ritapz(System.IO.Stream stream) {
			// Writes the single byte only when settings.amcuxi is on.
			if (ritapu().amcuxi())
			{stream.WriteByte((byte)iodiil.agynah(50));}
		}

		public void ritaqa(bool value) {
			optionEnabled=value;
		}

		/// <summary>
		/// Writes nothing; the document's output goes through ritaqb.
		/// </summary>
		public override void xrmycy(System.IO.Stream bljk) {
		}

		/// <summary>
		/// Any IOException is rethrown as iodgfj carrying the same message.
		/// </summary>
		public void ritaqb(System.IO.Stream stream) {
			try{ 
				stream.Write(iodgid.irxjpk,0,iodgid.irxjpk.Length);
				stream.Write(documentStartBytes,0,documentStartBytes.Length);
				documentHeader.xrmycy(stream);
				outputWriter.xyuqsv(stream);
				stream.Write(iodgid.irxjph,0,iodgid.irxjph.Length);
			}
			catch(System.IO.IOException ex)
			{ throw new iodgfj(ex.Message);}
		}
	}

}
