/*
 * Holds one font's description as managed fields and converts it to and from the native struct
 * sdrufi. The data can arrive from another font object, from an sdrufi value, or from a pointer to
 * one. Strings, the font file bytes, child fonts, glyphs and an int array are copied out of native
 * memory, and child fonts are built recursively from an array of struct pointers. cslcrs (called
 * by GetPointer) goes the other way: it allocates unmanaged copies of all of these and keeps the
 * built struct in nativeStruct, plus the child and glyph wrappers in two lists. cslcrt later reads
 * that shared state to release the memory, so it must run after cslcrs and before the struct is
 * rebuilt.
 */
using EvtaLiaware;
using EvtaLiaware.Pdfium;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// The readonly descriptive fields can only be set in the constructors, so a changed font is
	/// made by building a new instance.
	/// </summary>
	internal class sdrufj : sdrudy, sdrudd, IDocumentObject, IDocumentFontObject, IJsonSerializable, IMarshalableStruct, IDisposable
	{
		/// <summary>
		/// Set by GetPointer: true when the caller supplied the destination memory. A parent's
		/// cslcrt then leaves this child's pointerValue block alone.
		/// </summary>
		private bool usesCallerPointer;

		/// <summary>
		/// The struct most recently built by cslcrs. cslcrt reads its pointers to find the
		/// unmanaged blocks to free, and zeroes each one after freeing it.
		/// </summary>
		private sdrufi nativeStruct;

		private sdrufc linkedObject;

		private uint objNum;

		private IDocumentId documentId;

		private byte[] fontData;

		private float fontSize;

		private readonly bool isEmbedded;

		private readonly bool boolYb;

		private readonly int fontType;

		private readonly bool boolYc;

		private readonly float floatYd;

		private readonly float floatYe;

		private readonly float floatYf;

		private readonly int intYg;

		private readonly float floatYh;

		private readonly float floatYi;

		private readonly float floatYj;

		private readonly float floatYk;

		private readonly float floatYl;

		private readonly float floatYm;

		private readonly float floatYn;

		private readonly string stringYo;

		private readonly string stringYp;

		/// <summary>
		/// Font file bytes taken from whichever of the three native byte buffers was filled. cslcrs
		/// writes them back into one buffer chosen by Type.
		/// </summary>
		private readonly byte[] fontFileBytes;

		private readonly string stringYr;

		private readonly string stringYs;

		private readonly string stringYt;

		private readonly string stringYu;

		private readonly string stringYv;

		private readonly int intYy;

		private readonly int intYz;

		private readonly int[] intArrayZa;

		private readonly int intZb;

		private readonly uint uintZd;

		private readonly string stringZe;

		private readonly string stringZf;

		private readonly string stringZg;

		private readonly string stringZh;

		private readonly string stringZi;

		private readonly string stringZj;

		private readonly int intZk;

		private readonly int intZl;

		/// <summary>
		/// Starts as an empty list, so instances made by the parameterless or interface constructor
		/// report no child fonts rather than null.
		/// </summary>
		private readonly IReadOnlyList<sdrudy> childFonts = new List<sdrudy>();

		private readonly IReadOnlyList<sdrudw> glyphs = new List<sdrudw>();

		private string name;

		private uint pageIndex;

		/// <summary>
		/// Wrappers that cslcrs creates for the child fonts. They are kept so that cslcrt can
		/// release each child's unmanaged copies.
		/// </summary>
		private List<sdrufj> childFontObjects = new List<sdrufj>();

		/// <summary>
		/// Glyph wrappers that cslcrs writes into the contiguous glyph block. cslcrt calls kafyxc
		/// on each of them.
		/// </summary>
		private List<sdrufh> glyphObjects = new List<sdrufh>();

		private readonly bool boolZc;

		/// <summary>
		/// Address that the last GetPointer call wrote the struct to, whether it allocated that
		/// memory itself or the caller supplied it.
		/// </summary>
		private IntPtr pointerValue = IntPtr.Zero;

		public sdrufc yfspue
		{
			get
			{
				return linkedObject;
			}
			set
			{
				linkedObject = value;
			}
		}

		public uint ObjNum
		{
			get
			{
				return objNum;
			}
			set
			{
				objNum = value;
			}
		}

		public IDocumentId DocumentId
		{
			get
			{
				return documentId;
			}
			set
			{
				documentId = value;
			}
		}

		public byte[] FontData
		{
			get
			{
				return fontData;
			}
			set
			{
				fontData = value;
			}
		}

		public float FontSize
		{
			get
			{
				return fontSize;
			}
			set
			{
				fontSize = value;
			}
		}

		public bool IsEmbedded => isEmbedded;

		public bool vrssyb => boolYb;

		public int Type => fontType;

		public bool vrssyc => boolYc;

		public float vrssyd => floatYd;

		public float vrssye => floatYe;

		public float vrssyf => floatYf;

		public int vrssyg => intYg;

		public float vrssyh => floatYh;

		public float vrssyi => floatYi;

		public float vrssyj => floatYj;

		public float vrssyk => floatYk;

		public float vrssyl => floatYl;

		public float vrssym => floatYm;

		public float vrssyn => floatYn;

		public string vrssyo => stringYo;

		public string vrssyp => stringYp;

		public byte[] vrssyq => fontFileBytes;

		public string vrssyr => stringYr;

		public string vrssys => stringYs;

		public string vrssyt => stringYt;

		public string vrssyu => stringYu;

		public string vrssyv => stringYv;

		public IReadOnlyList<sdrudy> vrssyw => childFonts;

		public IReadOnlyList<sdrudw> vrssyx => glyphs;

		public int vrssyy => intYy;

		public int vrssyz => intYz;

		/// <summary>
		/// Null or empty when no values were read, depending on which constructor ran. cslcrs sends
		/// a count of 0 in either case.
		/// </summary>
		public int[] vrssza => intArrayZa;

		public int vrsszb => intZb;

		public uint vrsszd => uintZd;

		public string vrssze => stringZe;

		public string vrsszf => stringZf;

		public string vrsszg => stringZg;

		public string vrsszh => stringZh;

		public string vrsszi => stringZi;

		public string vrsszj => stringZj;

		public int vrsszk => intZk;

		public int vrsszl => intZl;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public uint PageIndex
		{
			get
			{
				return pageIndex;
			}
			set
			{
				pageIndex = value;
			}
		}

		public bool vrsszc => boolZc;

		/// <summary>
		/// Every conversion calls GetPointer, which builds fresh unmanaged copies of all strings,
		/// buffers, children and glyphs.
		/// </summary>
		public static implicit operator IntPtr(sdrufj settings)
		{
			return settings.GetPointer();
		}

		/// <summary>
		/// Copies only the seven identity and size members. All descriptive fields stay at their
		/// defaults: null strings, zero numbers, no font bytes and empty child and glyph lists.
		/// </summary>
		internal sdrufj(IDocumentFontObject fontObject)
		{
			DocumentId = fontObject.DocumentId;
			ObjNum = fontObject.ObjNum;
			FontData = fontObject.FontData;
			isEmbedded = fontObject.IsEmbedded;
			Name = fontObject.Name;
			PageIndex = fontObject.PageIndex;
			FontSize = fontObject.FontSize;
		}

		/// <summary>
		/// Copies every member of the source, including yfspue. The child and glyph lists are
		/// whatever list instances the source's properties return; their elements are not copied.
		/// </summary>
		internal sdrufj(sdrudy fontObject)
		{
			if (fontObject == null)
			{
				throw new ArgumentNullException("fontObject", "Failed to convert to SerializableFont, font was null.");
			}
			DocumentId = fontObject.DocumentId;
			ObjNum = fontObject.ObjNum;
			FontData = fontObject.FontData;
			isEmbedded = fontObject.IsEmbedded;
			Name = fontObject.Name;
			PageIndex = fontObject.PageIndex;
			FontSize = fontObject.FontSize;
			yfspue = fontObject.yfspue;
			boolYb = fontObject.vrssyb;
			fontType = fontObject.Type;
			boolYc = fontObject.vrssyc;
			floatYd = fontObject.vrssyd;
			floatYe = fontObject.vrssye;
			floatYf = fontObject.vrssyf;
			intYg = fontObject.vrssyg;
			floatYh = fontObject.vrssyh;
			floatYi = fontObject.vrssyi;
			floatYj = fontObject.vrssyj;
			floatYk = fontObject.vrssyk;
			floatYl = fontObject.vrssyl;
			floatYm = fontObject.vrssym;
			floatYn = fontObject.vrssyn;
			stringYo = fontObject.vrssyo;
			stringYp = fontObject.vrssyp;
			fontFileBytes = fontObject.vrssyq;
			stringYr = fontObject.vrssyr;
			stringYs = fontObject.vrssys;
			stringYt = fontObject.vrssyt;
			stringYu = fontObject.vrssyu;
			stringYv = fontObject.vrssyv;
			childFonts = fontObject.vrssyw;
			glyphs = fontObject.vrssyx;
			intYy = fontObject.vrssyy;
			intYz = fontObject.vrssyz;
			intArrayZa = fontObject.vrssza;
			intZb = fontObject.vrsszb;
			uintZd = fontObject.vrsszd;
			stringZe = fontObject.vrssze;
			stringZf = fontObject.vrsszf;
			stringZg = fontObject.vrsszg;
			stringZh = fontObject.vrsszh;
			stringZi = fontObject.vrsszi;
			stringZj = fontObject.vrsszj;
			intZk = fontObject.vrsszk;
			intZl = fontObject.vrsszl;
			boolZc = fontObject.vrsszc;
		}

		internal sdrufj()
		{
		}

		/// <summary>
		/// Reads an sdrufi value. Four strings are decoded as UTF-8 with explicit lengths, and Name
		/// is decoded with its length. The remaining strings are read from their pointers alone.
		/// PageIndex is always 0 here.
		/// </summary>
		internal sdrufj(IDocumentId canvasId, sdrufi nativeObj)
		{
			PageIndex = 0u;
			ObjNum = nativeObj.euiado;
			DocumentId = canvasId;
			uintZd = nativeObj.euiadp;
			stringZe = StringMarshaler.PointerToUtf8String(nativeObj.euiadr, nativeObj.euiadq);
			stringZf = StringMarshaler.PointerToUtf8String(nativeObj.euiadt, nativeObj.euiads);
			stringZg = StringMarshaler.PointerToUtf8String(nativeObj.euiadv, nativeObj.euiadu);
			stringZh = StringMarshaler.PointerToUtf8String(nativeObj.euiadx, nativeObj.euiadw);
			stringZi = StringMarshaler.PointerToString(nativeObj.euiadz);
			stringZj = StringMarshaler.PointerToString(nativeObj.euiaeb);
			intZk = nativeObj.euiaec;
			intZl = nativeObj.euiaed;
			Name = StringMarshaler.PointerToString(nativeObj.euiaef, nativeObj.euiaee);
			isEmbedded = nativeObj.euiaeg != 0;
			boolYb = nativeObj.euiaeh != 0;
			fontType = nativeObj.euiaei;
			boolYc = nativeObj.euiaej != 0;
			floatYd = nativeObj.euiaek;
			floatYe = nativeObj.euiael;
			floatYf = nativeObj.euiaem;
			intYg = nativeObj.euiaen;
			floatYh = nativeObj.euiaeo;
			floatYi = nativeObj.euiaep;
			floatYj = nativeObj.euiaeq;
			floatYk = nativeObj.euiaer;
			floatYl = nativeObj.euiaes;
			floatYm = nativeObj.euiaet;
			floatYn = nativeObj.euiaeu;
			stringYo = StringMarshaler.PointerToString(nativeObj.euiaew);
			stringYp = StringMarshaler.PointerToString(nativeObj.euiaey);
			// The three byte buffers are tried in order, and the first with a positive count and a
			// non-null pointer wins. cslcrs fills exactly one of them, so a font it produced comes
			// back with the same bytes.
			if (nativeObj.euiaez > 0 && nativeObj.euiafa != IntPtr.Zero)
			{
				fontFileBytes = ByteArrayMarshaler.PointerToByteArray(nativeObj.euiafa);
			}
			else if (nativeObj.euiafb > 0 && nativeObj.euiafc != IntPtr.Zero)
			{
				fontFileBytes = ByteArrayMarshaler.PointerToByteArray(nativeObj.euiafc);
			}
			else if (nativeObj.euiafd > 0 && nativeObj.euiafe != IntPtr.Zero)
			{
				fontFileBytes = ByteArrayMarshaler.PointerToByteArray(nativeObj.euiafe);
			}
			stringYr = StringMarshaler.PointerToString(nativeObj.euiafg);
			stringYs = StringMarshaler.PointerToString(nativeObj.euiafi);
			stringYt = StringMarshaler.PointerToString(nativeObj.euiafk);
			stringYu = StringMarshaler.PointerToString(nativeObj.euiafm);
			stringYv = StringMarshaler.PointerToString(nativeObj.euiafo);
			if (nativeObj.euiafp > 0 && nativeObj.euiafq != IntPtr.Zero)
			{
				// euiafq is an array of euiafp struct pointers. Each one is read by the pointer
				// constructor with disposeInput true, so the child structs are never freed while
				// they are being read.
				IntPtr[] fontDataIntPtr = new IntPtr[nativeObj.euiafp];
				Marshal.Copy(nativeObj.euiafq, fontDataIntPtr, 0, nativeObj.euiafp);
				List<sdrudy> list = new List<sdrudy>();
				for (int i = 0; i < nativeObj.euiafp; i++)
				{
					sdrufj serializableFont = new sdrufj(canvasId, fontDataIntPtr[i], true);
					list.Add(serializableFont);
				}
				childFonts = list;
			}
			else
			{
				childFonts = new List<sdrudy>();
			}
			List<sdrufh> list2 = new List<sdrufh>();
			if (nativeObj.euiafr > 0 && nativeObj.euiafs != IntPtr.Zero)
			{
				// Glyphs sit in one contiguous block of sdrufg structs. Element j is at base plus
				// j times the struct size, so with a 16-byte struct, j = 3 is read 48 bytes past
				// the base.
				int glyphStructSize = Marshal.SizeOf<sdrufg>();
				for (int j = 0; j < nativeObj.euiafr; j++)
				{
					IntPtr glyphPtr = new IntPtr(nativeObj.euiafs.ToInt64() + j * glyphStructSize);
					sdrufh serializedGlyph = new sdrufh(canvasId, glyphPtr);
					list2.Add(serializedGlyph);
				}
			}
			glyphs = list2;
			intYy = nativeObj.euiaft;
			intYz = nativeObj.euiafu;
			// A count of zero or less leaves the array null. The pointer constructor uses an empty
			// array instead.
			if (nativeObj.euiafv > 0)
			{
				intArrayZa = new int[nativeObj.euiafv];
				// vrssza returns the array just assigned to intArrayZa, so the copy fills that
				// field.
				Marshal.Copy(nativeObj.euiafw, vrssza, 0, nativeObj.euiafv);
			}
			else
			{
				intArrayZa = null;
			}
			intZb = nativeObj.euiafx;
			boolZc = nativeObj.euiafy != 0;
		}

		/// <summary>
		/// Same mapping as the value constructor, but the struct is first copied out of
		/// serialFontStruct. Here the font bytes, Name and the int array are read using their
		/// counts.
		/// </summary>
		internal sdrufj(IDocumentId canvasId, IntPtr serialFontStruct, bool disposeInput = false)
		{
			sdrufi nativeObj = Marshal.PtrToStructure<sdrufi>(serialFontStruct);
			PageIndex = 0u;
			ObjNum = nativeObj.euiado;
			DocumentId = canvasId;
			uintZd = nativeObj.euiadp;
			stringZe = StringMarshaler.PointerToUtf8String(nativeObj.euiadr, nativeObj.euiadq);
			stringZf = StringMarshaler.PointerToUtf8String(nativeObj.euiadt, nativeObj.euiads);
			stringZg = StringMarshaler.PointerToUtf8String(nativeObj.euiadv, nativeObj.euiadu);
			stringZh = StringMarshaler.PointerToUtf8String(nativeObj.euiadx, nativeObj.euiadw);
			stringZi = StringMarshaler.PointerToString(nativeObj.euiadz);
			stringZj = StringMarshaler.PointerToString(nativeObj.euiaeb);
			intZk = nativeObj.euiaec;
			intZl = nativeObj.euiaed;
			Name = StringMarshaler.PointerToString(nativeObj.euiaef);
			isEmbedded = nativeObj.euiaeg != 0;
			boolYb = nativeObj.euiaeh != 0;
			fontType = nativeObj.euiaei;
			boolYc = nativeObj.euiaej != 0;
			floatYd = nativeObj.euiaek;
			floatYe = nativeObj.euiael;
			floatYf = nativeObj.euiaem;
			intYg = nativeObj.euiaen;
			floatYh = nativeObj.euiaeo;
			floatYi = nativeObj.euiaep;
			floatYj = nativeObj.euiaeq;
			floatYk = nativeObj.euiaer;
			floatYl = nativeObj.euiaes;
			floatYm = nativeObj.euiaet;
			floatYn = nativeObj.euiaeu;
			stringYo = StringMarshaler.PointerToString(nativeObj.euiaew);
			stringYp = StringMarshaler.PointerToString(nativeObj.euiaey);
			if (nativeObj.euiaez > 0 && nativeObj.euiafa != IntPtr.Zero)
			{
				fontFileBytes = new byte[nativeObj.euiaez];
				// vrssyq returns the fontFileBytes array sized on the line before, so exactly
				// euiaez bytes land in the field. The two branches below work the same way.
				Marshal.Copy(nativeObj.euiafa, vrssyq, 0, nativeObj.euiaez);
			}
			else if (nativeObj.euiafb > 0 && nativeObj.euiafc != IntPtr.Zero)
			{
				fontFileBytes = new byte[nativeObj.euiafb];
				Marshal.Copy(nativeObj.euiafc, vrssyq, 0, nativeObj.euiafb);
			}
			else if (nativeObj.euiafd > 0 && nativeObj.euiafe != IntPtr.Zero)
			{
				fontFileBytes = new byte[nativeObj.euiafd];
				Marshal.Copy(nativeObj.euiafe, vrssyq, 0, nativeObj.euiafd);
			}
			stringYr = StringMarshaler.PointerToString(nativeObj.euiafg);
			stringYs = StringMarshaler.PointerToString(nativeObj.euiafi);
			stringYt = StringMarshaler.PointerToString(nativeObj.euiafk);
			stringYu = StringMarshaler.PointerToString(nativeObj.euiafm);
			stringYv = StringMarshaler.PointerToString(nativeObj.euiafo);
			if (nativeObj.euiafp > 0 && nativeObj.euiafq != IntPtr.Zero)
			{
				List<sdrudy> list = new List<sdrudy>();
				IntPtr[] fontDataIntPtr = new IntPtr[nativeObj.euiafp];
				Marshal.Copy(nativeObj.euiafq, fontDataIntPtr, 0, nativeObj.euiafp);
				for (int i = 0; i < nativeObj.euiafp; i++)
				{
					sdrufj serializableFont = new sdrufj(canvasId, fontDataIntPtr[i], true);
					list.Add(serializableFont);
				}
				childFonts = list;
			}
			else
			{
				childFonts = new List<sdrudy>();
			}
			List<sdrufh> list2 = new List<sdrufh>();
			if (nativeObj.euiafr > 0 && nativeObj.euiafs != IntPtr.Zero)
			{
				int glyphStructSize = Marshal.SizeOf<sdrufg>();
				for (int j = 0; j < nativeObj.euiafr; j++)
				{
					IntPtr glyphPtr = new IntPtr(nativeObj.euiafs.ToInt64() + j * glyphStructSize);
					sdrufh serializedGlyph = new sdrufh(canvasId, glyphPtr);
					list2.Add(serializedGlyph);
				}
			}
			glyphs = list2;
			intYy = nativeObj.euiaft;
			intYz = nativeObj.euiafu;
			// Unlike the value constructor, a zero count gives an empty array, not null.
			intArrayZa = new int[nativeObj.euiafv];
			if (nativeObj.euiafv > 0)
			{
				Marshal.Copy(nativeObj.euiafw, vrssza, 0, nativeObj.euiafv);
			}
			intZb = nativeObj.euiafx;
			boolZc = nativeObj.euiafy != 0;
			// cslcrs sets euiafz to 1 on the structs it builds, so only structs with euiafz at
			// zero are passed to FreeStruct. Children read through this constructor get
			// disposeInput true and are never passed to it.
			if (nativeObj.euiafz == 0 && !disposeInput)
			{
				PdfiumInterop.FreeStruct(out serialFontStruct, 24);
			}
		}

		public void Dispose()
		{
			DeletePointer();
		}

		/// <summary>
		/// Builds a native struct from the current fields. Each string, the font bytes, the child
		/// pointer array, the glyph block and the int array get unmanaged copies, and cslcrt
		/// releases them with FreeHGlobal.
		/// </summary>
		public sdrufi cslcrs()
		{
			sdrufi nativeObj = default(sdrufi);
			// euiafz marks the struct as built here. cslcrt returns without freeing anything while
			// nativeStruct still has it at zero.
			nativeObj.euiafz = 1;
			nativeObj.euiado = ObjNum;
			nativeObj.euiadp = vrsszd;
			nativeObj.euiadr = StringMarshaler.StringToPointer(vrssze, out nativeObj.euiadq);
			nativeObj.euiadt = StringMarshaler.StringToPointer(vrsszf, out nativeObj.euiads);
			nativeObj.euiadv = StringMarshaler.StringToPointer(vrsszg, out nativeObj.euiadu);
			nativeObj.euiadx = StringMarshaler.StringToPointer(vrsszh, out nativeObj.euiadw);
			nativeObj.euiadz = StringMarshaler.StringToPointer(vrsszi, out nativeObj.euiady);
			nativeObj.euiaeb = StringMarshaler.StringToPointer(vrsszj, out nativeObj.euiaea);
			nativeObj.euiaec = vrsszk;
			nativeObj.euiaed = vrsszl;
			nativeObj.euiaef = StringMarshaler.StringToPointer(Name, out nativeObj.euiaee);
			nativeObj.euiaeg = (IsEmbedded ? 1 : 0);
			nativeObj.euiaeh = (vrssyb ? 1 : 0);
			nativeObj.euiaei = Type;
			nativeObj.euiaej = (vrssyc ? 1 : 0);
			nativeObj.euiaek = vrssyd;
			nativeObj.euiael = vrssye;
			nativeObj.euiaem = vrssyf;
			nativeObj.euiaen = vrssyg;
			nativeObj.euiaeo = vrssyh;
			nativeObj.euiaep = vrssyi;
			nativeObj.euiaeq = vrssyj;
			nativeObj.euiaer = vrssyk;
			nativeObj.euiaes = vrssyl;
			nativeObj.euiaet = vrssym;
			nativeObj.euiaeu = vrssyn;
			nativeObj.euiaew = StringMarshaler.StringToPointer(vrssyo, out nativeObj.euiaev);
			nativeObj.euiaey = StringMarshaler.StringToPointer(vrssyp, out nativeObj.euiaex);
			// All three byte buffers are cleared first so that only the one chosen by Type below
			// carries data.
			nativeObj.euiafa = IntPtr.Zero;
			nativeObj.euiaez = 0;
			nativeObj.euiafc = IntPtr.Zero;
			nativeObj.euiafb = 0;
			nativeObj.euiafe = IntPtr.Zero;
			nativeObj.euiafd = 0;
			if (vrssyq != null && vrssyq.Length != 0)
			{
				// Type 1 fills euiaez/euiafa and Type 4 fills euiafb/euiafc; any other value uses
				// euiafd/euiafe. For example, Type 4 with 1000 bytes sets euiafb to 1000, and the
				// other two counts stay 0.
				switch (Type)
				{
				case 1:
					nativeObj.euiaez = vrssyq.Length;
					nativeObj.euiafa = Marshal.AllocHGlobal(vrssyq.Length);
					Marshal.Copy(vrssyq, 0, nativeObj.euiafa, vrssyq.Length);
					break;
				case 4:
					nativeObj.euiafb = vrssyq.Length;
					nativeObj.euiafc = Marshal.AllocHGlobal(vrssyq.Length);
					Marshal.Copy(vrssyq, 0, nativeObj.euiafc, vrssyq.Length);
					break;
				default:
					nativeObj.euiafd = vrssyq.Length;
					nativeObj.euiafe = Marshal.AllocHGlobal(vrssyq.Length);
					Marshal.Copy(vrssyq, 0, nativeObj.euiafe, vrssyq.Length);
					break;
				}
			}
			nativeObj.euiafg = StringMarshaler.StringToPointer(vrssyr, out nativeObj.euiaff);
			nativeObj.euiafi = StringMarshaler.StringToPointer(vrssys, out nativeObj.euiafh);
			nativeObj.euiafk = StringMarshaler.StringToPointer(vrssyt, out nativeObj.euiafj);
			nativeObj.euiafm = StringMarshaler.StringToPointer(vrssyu, out nativeObj.euiafl);
			nativeObj.euiafo = StringMarshaler.StringToPointer(vrssyv, out nativeObj.euiafn);
			// Each child is wrapped and marshalled into its own allocated struct. The pointer
			// array has one IntPtr per child, so three children take 24 bytes on a 64-bit process.
			childFontObjects.Clear();
			if (vrssyw != null && vrssyw.Count > 0)
			{
				List<IntPtr> fontPtrs = new List<IntPtr>();
				foreach (sdrudy font in vrssyw)
				{
					sdrufj serializableFont = new sdrufj(font);
					fontPtrs.Add(serializableFont.GetPointer());
					childFontObjects.Add(serializableFont);
				}
				int fontPtrSize = Marshal.SizeOf<IntPtr>();
				IntPtr fontListPtr = Marshal.AllocHGlobal(fontPtrSize * fontPtrs.Count);
				Marshal.Copy(fontPtrs.ToArray(), 0, fontListPtr, fontPtrs.Count);
				nativeObj.euiafq = fontListPtr;
				nativeObj.euiafp = vrssyw.Count;
			}
			else
			{
				nativeObj.euiafq = IntPtr.Zero;
				nativeObj.euiafp = 0;
			}
			// All glyphs share one block of count times the sdrufg size, and each sdrufh writes
			// itself into its own slot through GetPointer(glyphPtr).
			glyphObjects.Clear();
			if (vrssyx != null && vrssyx.Count > 0)
			{
				int glyphStructSize = Marshal.SizeOf<sdrufg>();
				nativeObj.euiafs = Marshal.AllocHGlobal(glyphStructSize * vrssyx.Count);
				for (int i = 0; i < vrssyx.Count; i++)
				{
					IntPtr glyphPtr = new IntPtr(nativeObj.euiafs.ToInt64() + i * glyphStructSize);
					sdrufh serializedGlyph = new sdrufh(vrssyx[i]);
					serializedGlyph.GetPointer(glyphPtr);
					glyphObjects.Add(serializedGlyph);
				}
				nativeObj.euiafr = vrssyx.Count;
			}
			else
			{
				nativeObj.euiafs = IntPtr.Zero;
				nativeObj.euiafr = 0;
			}
			nativeObj.euiaft = vrssyy;
			nativeObj.euiafu = vrssyz;
			nativeObj.euiafw = IntPtr.Zero;
			// The count is sent even when the array is null or empty. In that case it is 0, and
			// the pointer stays zero with nothing allocated.
			nativeObj.euiafv = ((vrssza != null) ? vrssza.Length : 0);
			if (vrssza != null && vrssza.Length != 0)
			{
				nativeObj.euiafw = Marshal.AllocHGlobal(Marshal.SizeOf<int>() * vrssza.Length);
				Marshal.Copy(vrssza, 0, nativeObj.euiafw, vrssza.Length);
			}
			nativeObj.euiafx = vrsszb;
			nativeObj.euiafy = (vrsszc ? 1 : 0);
			nativeObj.euiafz = 1;
			// Stored so that cslcrt can later find every block allocated above.
			nativeStruct = nativeObj;
			return nativeObj;
		}

		/// <summary>
		/// With no pointer, a new block of the struct's marshalled size is allocated and returned.
		/// With a pointer, the struct is written into the caller's memory. Either way, cslcrs runs
		/// first and allocates a new set of unmanaged copies.
		/// </summary>
		public IntPtr GetPointer(IntPtr? pointer = null)
		{
			if (!pointer.HasValue)
			{
				DeletePointer();
			}
			sdrufi nativeObj = cslcrs();
			usesCallerPointer = pointer.HasValue;
			if (!pointer.HasValue)
			{
				pointer = Marshal.AllocHGlobal(Marshal.SizeOf(nativeObj));
			}
			pointerValue = pointer.Value;
			// fDeleteOld is false, so whatever the destination held before is overwritten without
			// being released.
			Marshal.StructureToPtr(nativeObj, pointer.Value, false);
			return pointer.Value;
		}

		/// <summary>
		/// Releases what the last cslcrs allocated, using the pointers saved in nativeStruct. Every
		/// pointer is zeroed after it is freed, so a second call finds nothing left to release.
		/// </summary>
		internal void cslcrt()
		{
			// A zero flag means nativeStruct was never built by cslcrs (for example, it is still
			// the default value), so there is nothing to free.
			if (nativeStruct.euiafz == 0)
			{
				return;
			}
			if (nativeStruct.euiadr != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiadr);
			}
			nativeStruct.euiadr = IntPtr.Zero;
			if (nativeStruct.euiadt != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiadt);
			}
			nativeStruct.euiadt = IntPtr.Zero;
			if (nativeStruct.euiadv != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiadv);
			}
			nativeStruct.euiadv = IntPtr.Zero;
			if (nativeStruct.euiadx != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiadx);
			}
			nativeStruct.euiadx = IntPtr.Zero;
			if (nativeStruct.euiadz != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiadz);
			}
			nativeStruct.euiadz = IntPtr.Zero;
			if (nativeStruct.euiaeb != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiaeb);
			}
			nativeStruct.euiaeb = IntPtr.Zero;
			if (nativeStruct.euiaef != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiaef);
			}
			nativeStruct.euiaef = IntPtr.Zero;
			if (nativeStruct.euiaew != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiaew);
			}
			nativeStruct.euiaew = IntPtr.Zero;
			if (nativeStruct.euiaey != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiaey);
			}
			nativeStruct.euiaey = IntPtr.Zero;
			if (nativeStruct.euiafa != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiafa);
			}
			nativeStruct.euiafa = IntPtr.Zero;
			if (nativeStruct.euiafc != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiafc);
			}
			nativeStruct.euiafc = IntPtr.Zero;
			if (nativeStruct.euiafe != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiafe);
			}
			nativeStruct.euiafe = IntPtr.Zero;
			if (nativeStruct.euiafg != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiafg);
			}
			nativeStruct.euiafg = IntPtr.Zero;
			if (nativeStruct.euiafi != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiafi);
			}
			nativeStruct.euiafi = IntPtr.Zero;
			if (nativeStruct.euiafk != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiafk);
			}
			nativeStruct.euiafk = IntPtr.Zero;
			if (nativeStruct.euiafm != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiafm);
			}
			nativeStruct.euiafm = IntPtr.Zero;
			if (nativeStruct.euiafo != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiafo);
			}
			nativeStruct.euiafo = IntPtr.Zero;
			if (nativeStruct.euiafw != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.euiafw);
			}
			nativeStruct.euiafw = IntPtr.Zero;
			// Each child first releases its own copies. Its struct block is then freed only if
			// GetPointer allocated it, and only after that is the pointer array itself freed.
			if (nativeStruct.euiafq != IntPtr.Zero)
			{
				foreach (sdrufj serializableFont in childFontObjects)
				{
					serializableFont.cslcrt();
					if (!serializableFont.usesCallerPointer && serializableFont.pointerValue != IntPtr.Zero)
					{
						Marshal.FreeHGlobal(serializableFont.pointerValue);
						serializableFont.pointerValue = IntPtr.Zero;
					}
				}
				Marshal.FreeHGlobal(nativeStruct.euiafq);
			}
			nativeStruct.euiafq = IntPtr.Zero;
			// Each glyph releases its own data through kafyxc before the shared block that holds
			// all the glyph structs is freed.
			if (nativeStruct.euiafs != IntPtr.Zero)
			{
				foreach (sdrufh serializedGlyph in glyphObjects)
				{
					serializedGlyph.kafyxc();
				}
				Marshal.FreeHGlobal(nativeStruct.euiafs);
			}
			nativeStruct.euiafs = IntPtr.Zero;
		}

		public void DeletePointer()
		{
		}

		/// <summary>
		/// Adds and subtracts ObjNum, several numeric fields and a truncated float combination,
		/// then XORs in string, glyph and child-font hashes. For example, ObjNum 10 and vrssyd 2.7
		/// (which truncates to 2) plus (int)(5 + 3 - 1 - 2) = 5 give a starting value of 17.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode = (int)ObjNum + (int)vrssyd + (int)(vrssyj + vrssyi - vrssyh - vrssyk);
			hashCode += vrssyz;
			hashCode -= vrssyg;
			hashCode -= vrssyy;
			hashCode += vrsszk;
			hashCode -= vrsszb;
			// A null string contributes 1. Other strings are hashed by sdrufs.iarghj rather than
			// string.GetHashCode.
			hashCode ^= ((Name == null) ? 1 : sdrufs.iarghj(Name));
			hashCode ^= ((vrssze == null) ? 1 : sdrufs.iarghj(vrssze));
			hashCode ^= ((vrssyv == null) ? 1 : sdrufs.iarghj(vrssyv));
			hashCode ^= ((vrsszj == null) ? 1 : sdrufs.iarghj(vrsszj));
			hashCode ^= ((vrsszi == null) ? 1 : sdrufs.iarghj(vrsszi));
			hashCode ^= ((vrssyu == null) ? 1 : sdrufs.iarghj(vrssyu));
			hashCode ^= ((vrssys == null) ? 1 : sdrufs.iarghj(vrssys));
			hashCode ^= ((vrssyo == null) ? 1 : sdrufs.iarghj(vrssyo));
			// XOR makes the result independent of glyph and child order, and two entries with
			// equal hashes cancel each other out.
			foreach (int glyphHash in vrssyx?.Select((sdrudw glyph) => glyph.GetHashCode()) ?? Enumerable.Empty<int>())
			{
				hashCode ^= glyphHash;
			}
			foreach (int fontHash in vrssyw?.Select((sdrudy font) => font.GetHashCode()) ?? Enumerable.Empty<int>())
			{
				hashCode ^= fontHash;
			}
			return hashCode;
		}
	}
}
