/*
 * Keeps a managed copy of a font record and converts it to and from the native struct vjrtxo. The
 * constructors fill the read-only fields from another font object, from a vjrtxo value, or from a
 * pointer to one. While reading, they recurse into descendant fonts and into entry structs packed
 * back to back. umbcjk goes the other way: it allocates unmanaged buffers for strings, font bytes,
 * the integer array, child font structs and entries, and records them in marshaledStruct,
 * childFonts and marshaledEntries. GetPointer writes that struct into unmanaged memory. umbcjl
 * then walks the same three pieces of state to release those buffers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions {
    /// <summary>
    /// A font object in a PDF document.
    /// </summary>
    class vjrtxp : vjrtwb, vjrtve, IPdfDocumentObject, IDocumentObject, IDocumentFontObject, IFont, IJsonSerializable, IMarshalableStruct, IDisposable {
        /// <summary>
        /// True when GetPointer wrote into memory the caller supplied. A parent's umbcjl then
        /// leaves that block alone instead of calling FreeHGlobal on it.
        /// </summary>
        private bool hasExternalPointer;
        /// <summary>
        /// Copy of the last struct built by umbcjk. umbcjl reads its pointer fields to know what to
        /// free, and zeroes each one after freeing it.
        /// </summary>
        private vjrtxo marshaledStruct;
        /// <summary>
        /// Wrappers created by umbcjk for each descendant font. They are kept so that umbcjl can
        /// free their nested buffers and the struct memory their GetPointer allocated.
        /// </summary>
        private List<vjrtxp> childFonts = new List<vjrtxp>();
        /// <summary>
        /// Entry wrappers that umbcjk marshaled into the contiguous entry block. umbcjl calls
        /// epeelb on each before freeing the block itself.
        /// </summary>
        private List<vjrtxn> marshaledEntries = new List<vjrtxn>();
        /// <summary>
        /// Address last returned by GetPointer. For a child font that did not get an external
        /// target, the parent's umbcjl frees this address and resets it to IntPtr.Zero.
        /// </summary>
        private nint nativePointer = IntPtr.Zero;

        private vjrtxf details;

        /// <summary>
        /// The fields from here on are assigned only in constructors. umbcjk reads them back
        /// through the matching properties, so a value changes only by building a new instance.
        /// </summary>
        private readonly bool isEmbedded;
        private readonly bool flag1;
        private readonly int fontType;
        private readonly bool flag2;
        private readonly float floatValue1;
        private readonly float floatValue2;
        private readonly float floatValue3;
        private readonly int intValue1;
        private readonly float floatValue4;
        private readonly float floatValue5;
        private readonly float floatValue6;
        private readonly float floatValue7;
        private readonly float floatValue8;
        private readonly float floatValue9;
        private readonly float floatValue10;
        private readonly string text1;
        private readonly string text2;
        private readonly byte[] fontFile;
        private readonly string text3;
        private readonly string text4;
        private readonly string text5;
        private readonly string text6;
        private readonly string text7;
        /// <summary>
        /// The empty initializers mean the parameterless constructor and the IDocumentFontObject
        /// constructor leave xmudcb and xmudcc as empty lists rather than null. fontFile, intArray
        /// and the strings stay null in those cases.
        /// </summary>
        private readonly IReadOnlyList<vjrtwb> descendantFonts = new List<vjrtwb>();
        private readonly IReadOnlyList<vjrtvz> entries = new List<vjrtvz>();
        private readonly int intValue2;
        private readonly int intValue3;
        private readonly int[] intArray;
        private readonly int intValue4;
        private readonly uint unsignedValue;
        private readonly string utf8Text1;
        private readonly string utf8Text2;
        private readonly string utf8Text3;
        private readonly string utf8Text4;
        private readonly string text8;
        private readonly string text9;
        private readonly int intValue5;
        private readonly int intValue6;
        private readonly bool flag3;

        /// <summary>
        /// Copies only the members IDocumentFontObject, IFont and IPdfDocumentObject expose. Every
        /// other field keeps its default, so Type is 0 and umbcjk would later put any font bytes in
        /// its default slot; here xmudbv stays null, so no bytes are written.
        /// </summary>
        internal vjrtxp(IDocumentFontObject source) {
            DocumentId = ((IPdfDocumentObject)source).DocumentId;
            ObjNum = ((IPdfDocumentObject)source).ObjNum;
            FontData = source.FontData;
            isEmbedded = source.IsEmbedded;
            Name = ((IFont)source).Name;
            PageIndex = ((IPdfDocumentObject)source).PageIndex;
            FontSize = source.FontSize;
        }
        /// <summary>
        /// Field-by-field copy of another vjrtwb, used by umbcjk to wrap each descendant font in a
        /// fresh vjrtxp that can marshal itself.
        /// </summary>
        internal vjrtxp(vjrtwb source) {
            // A null source is rejected before any member is read, so the casts below never see
            // null.
            if (source == null) throw new ArgumentNullException(vjruao.xybvff(59225), vjruao.xybvff(59219));

            DocumentId = ((IPdfDocumentObject)source).DocumentId;
            ObjNum = ((IPdfDocumentObject)source).ObjNum;
            FontData = ((IDocumentFontObject)source).FontData;
            isEmbedded = ((IDocumentFontObject)source).IsEmbedded;
            Name = ((IFont)source).Name;
            PageIndex = ((IPdfDocumentObject)source).PageIndex;
            FontSize = ((IDocumentFontObject)source).FontSize;
            xmudbf = ((vjrtve)source).xmudbf;
            flag1 = source.xmudbg;
            fontType = source.Type;
            flag2 = source.xmudbh;
            floatValue1 = source.xmudbi;
            floatValue2 = source.xmudbj;
            floatValue3 = source.xmudbk;
            intValue1 = source.xmudbl;
            floatValue4 = source.xmudbm;
            floatValue5 = source.xmudbn;
            floatValue6 = source.xmudbo;
            floatValue7 = source.xmudbp;
            floatValue8 = source.xmudbq;
            floatValue9 = source.xmudbr;
            floatValue10 = source.xmudbs;
            text1 = source.xmudbt;
            text2 = source.xmudbu;
            fontFile = source.xmudbv;
            text3 = source.xmudbw;
            text4 = source.xmudbx;
            text5 = source.xmudby;
            text6 = source.xmudbz;
            text7 = source.xmudca;
            // The lists and arrays are stored exactly as the source returns them, without copying.
            // Changes made through the source's objects therefore show up here too.
            descendantFonts = source.xmudcb;
            entries = source.xmudcc;
            intValue2 = source.xmudcd;
            intValue3 = source.xmudce;
            intArray = source.xmudcf;
            intValue4 = source.xmudcg;
            unsignedValue = source.xmudci;
            utf8Text1 = source.xmudcj;
            utf8Text2 = source.xmudck;
            utf8Text3 = source.xmudcl;
            utf8Text4 = source.xmudcm;
            text8 = source.xmudcn;
            text9 = source.xmudco;
            intValue5 = source.xmudcp;
            intValue6 = source.xmudcq;
            flag3 = source.xmudch;
        }
        /// <summary>
        /// Leaves every field at its initializer or default value.
        /// </summary>
        internal vjrtxp() {
        }
        /// <summary>
        /// Builds the managed copy from a vjrtxo already held by value. Unlike the pointer
        /// constructor, it never calls FreeStruct, so the caller keeps ownership of the native
        /// memory the struct points into.
        /// </summary>
        internal vjrtxp(IDocumentId documentId, vjrtxo fontStruct) {
            childFonts = new List<vjrtxp>();
            marshaledEntries = new List<vjrtxn>();
            nativePointer = IntPtr.Zero;
            descendantFonts = new List<vjrtwb>();
            entries = new List<vjrtvz>();
            // PageIndex is not taken from the struct. It is set from vjruap.xybvfi instead.
            PageIndex = (uint)vjruap.xybvfi(0);
            ObjNum = fontStruct.toflcg;
            DocumentId = documentId;
            unsignedValue = fontStruct.toflch;
            // Each UTF-8 string is read as a pointer plus a separate length field. umbcjk writes
            // the same pairs through the out argument of StringToPointer, so the pairing has to
            // stay aligned on both sides.
            utf8Text1 = StringMarshaler.PointerToUtf8String(fontStruct.toflcj, fontStruct.toflci);
            utf8Text2 = StringMarshaler.PointerToUtf8String(fontStruct.toflcl, fontStruct.toflck);
            utf8Text3 = StringMarshaler.PointerToUtf8String(fontStruct.toflcn, fontStruct.toflcm);
            utf8Text4 = StringMarshaler.PointerToUtf8String(fontStruct.toflcp, fontStruct.toflco);
            text8 = StringMarshaler.PointerToString(fontStruct.toflcr);
            text9 = StringMarshaler.PointerToString(fontStruct.toflct);
            intValue5 = fontStruct.toflcu;
            intValue6 = fontStruct.toflcv;
            // This constructor passes toflcw as a length when reading Name, whereas the pointer
            // constructor reads toflcx alone.
            Name = StringMarshaler.PointerToString(fontStruct.toflcx, fontStruct.toflcw);
            // The native integer and the vjruap.xybvfi value are both cast to uint before
            // comparing. A native -1 therefore compares as 4294967295.
            isEmbedded = (uint)fontStruct.toflcy > (uint)vjruap.xybvfi(0);
            flag1 = (uint)fontStruct.toflcz > (uint)vjruap.xybvfi(0);
            fontType = fontStruct.toflda;
            flag2 = (uint)fontStruct.tofldb > (uint)vjruap.xybvfi(0);
            floatValue1 = fontStruct.tofldc;
            floatValue2 = fontStruct.tofldd;
            floatValue3 = fontStruct.toflde;
            intValue1 = fontStruct.tofldf;
            floatValue4 = fontStruct.tofldg;
            floatValue5 = fontStruct.tofldh;
            floatValue6 = fontStruct.tofldi;
            floatValue7 = fontStruct.tofldj;
            floatValue8 = fontStruct.tofldk;
            floatValue9 = fontStruct.tofldl;
            floatValue10 = fontStruct.tofldm;
            text1 = StringMarshaler.PointerToString(fontStruct.tofldo);
            text2 = StringMarshaler.PointerToString(fontStruct.tofldq);
            // Font bytes can arrive in any of three count/pointer slots, and the first slot whose
            // count test and non-zero pointer test both pass wins. umbcjk chooses the slot from
            // Type: case 1 uses toflds, case 4 uses tofldu, and any other value uses tofldw. A
            // round trip therefore lands back in the same slot.
            if (fontStruct.tofldr > vjruap.xybvfi(0) && fontStruct.toflds != IntPtr.Zero) {
                fontFile = ByteArrayMarshaler.PointerToByteArray(fontStruct.toflds);
            }
            else if (fontStruct.tofldt > vjruap.xybvfi(0) && fontStruct.tofldu != IntPtr.Zero) {
                fontFile = ByteArrayMarshaler.PointerToByteArray(fontStruct.tofldu);
            } else if (fontStruct.tofldv > vjruap.xybvfi(0) && fontStruct.tofldw != IntPtr.Zero) {
                fontFile = ByteArrayMarshaler.PointerToByteArray(fontStruct.tofldw);
            }

            text3 = StringMarshaler.PointerToString(fontStruct.tofldy);
            text4 = StringMarshaler.PointerToString(fontStruct.toflea);
            text5 = StringMarshaler.PointerToString(fontStruct.toflec);
            text6 = StringMarshaler.PointerToString(fontStruct.toflee);
            text7 = StringMarshaler.PointerToString(fontStruct.tofleg);
            // toflei points at an array of tofleh struct pointers. They are copied out in one
            // Marshal.Copy, and each one is wrapped through the pointer constructor.
            if (fontStruct.tofleh > vjruap.xybvfi(0) && fontStruct.toflei != IntPtr.Zero) {
                nint[] pointers = new nint[fontStruct.tofleh];
                Marshal.Copy(fontStruct.toflei, pointers, vjruap.xybvfi(0), fontStruct.tofleh);
                List<vjrtwb> fonts = new List<vjrtwb>();
                for (int num = vjruap.xybvfi(0); num < fontStruct.tofleh; num += vjruap.xybvfi(1)) {
                    // isChild is true, so the child never calls FreeStruct on its own pointer;
                    // only the top-level pointer constructor can reach that call.
                    vjrtxp value = new vjrtxp(documentId, pointers[num], true);
                    fonts.Add(value);
                }

                descendantFonts = fonts;
            }
            else {
                descendantFonts = new List<vjrtwb>();
            }

            // Entries are packed consecutively, each Marshal.SizeOf<vjrtxm>() bytes wide, starting
            // at toflek.
            List<vjrtxn> entryList = new List<vjrtxn>();
            if (fontStruct.toflej > vjruap.xybvfi(0) && fontStruct.toflek != IntPtr.Zero) {
                int entrySize = Marshal.SizeOf<vjrtxm>();
                for (int num = vjruap.xybvfi(0); num < fontStruct.toflej; num += vjruap.xybvfi(1)) {
                    // The address of entry num is the base plus num times entrySize. If the size
                    // were 24, entry 2 would start 48 bytes past toflek.
                    nint entryPointer = new IntPtr(((IntPtr)fontStruct.toflek).ToInt64() + num * entrySize);
                    vjrtxn value = new vjrtxn(documentId, entryPointer);
                    entryList.Add(value);
                }
            }

            entries = entryList;
            intValue2 = fontStruct.toflel;
            intValue3 = fontStruct.toflem;
            // When the count test fails, intArray is left null here. The pointer constructor
            // instead always allocates an array, which is empty when toflen is zero.
            if (fontStruct.toflen > vjruap.xybvfi(0)) {
                intArray = new int[fontStruct.toflen];
                Marshal.Copy(fontStruct.tofleo, xmudcf, vjruap.xybvfi(0), fontStruct.toflen);
            }
            else {
                intArray = null;
            }

            intValue4 = fontStruct.toflep;
            flag3 = (uint)fontStruct.tofleq > (uint)vjruap.xybvfi(0);
        }
        /// <summary>
        /// Reads a vjrtxo from unmanaged memory and fills the same fields as the struct
        /// constructor. Descendant fonts reuse this constructor with isChild set to true.
        /// </summary>
        internal vjrtxp(IDocumentId documentId, nint structPointer, bool isChild = false) {
            childFonts = new List<vjrtxp>();
            marshaledEntries = new List<vjrtxn>();
            nativePointer = IntPtr.Zero;
            descendantFonts = new List<vjrtwb>();
            entries = new List<vjrtvz>();
            // PtrToStructure copies only the struct's own fields. The strings, byte buffers,
            // arrays and child structs it points to are read from native memory in the steps
            // below, before any FreeStruct call.
            vjrtxo fontStruct = Marshal.PtrToStructure<vjrtxo>(structPointer);
            PageIndex = (uint)vjruap.xybvfi(0);
            ObjNum = fontStruct.toflcg;
            DocumentId = documentId;
            unsignedValue = fontStruct.toflch;
            utf8Text1 = StringMarshaler.PointerToUtf8String(fontStruct.toflcj, fontStruct.toflci);
            utf8Text2 = StringMarshaler.PointerToUtf8String(fontStruct.toflcl, fontStruct.toflck);
            utf8Text3 = StringMarshaler.PointerToUtf8String(fontStruct.toflcn, fontStruct.toflcm);
            utf8Text4 = StringMarshaler.PointerToUtf8String(fontStruct.toflcp, fontStruct.toflco);
            text8 = StringMarshaler.PointerToString(fontStruct.toflcr);
            text9 = StringMarshaler.PointerToString(fontStruct.toflct);
            intValue5 = fontStruct.toflcu;
            intValue6 = fontStruct.toflcv;
            // Name is read here without a length field, unlike the struct-value constructor.
            Name = StringMarshaler.PointerToString(fontStruct.toflcx);
            isEmbedded = (uint)fontStruct.toflcy > (uint)vjruap.xybvfi(0);
            flag1 = (uint)fontStruct.toflcz > (uint)vjruap.xybvfi(0);
            fontType = fontStruct.toflda;
            flag2 = (uint)fontStruct.tofldb > (uint)vjruap.xybvfi(0);
            floatValue1 = fontStruct.tofldc;
            floatValue2 = fontStruct.tofldd;
            floatValue3 = fontStruct.toflde;
            intValue1 = fontStruct.tofldf;
            floatValue4 = fontStruct.tofldg;
            floatValue5 = fontStruct.tofldh;
            floatValue6 = fontStruct.tofldi;
            floatValue7 = fontStruct.tofldj;
            floatValue8 = fontStruct.tofldk;
            floatValue9 = fontStruct.tofldl;
            floatValue10 = fontStruct.tofldm;
            text1 = StringMarshaler.PointerToString(fontStruct.tofldo);
            text2 = StringMarshaler.PointerToString(fontStruct.tofldq);
            // Here the byte count comes from the slot's count field and is copied with
            // Marshal.Copy. The struct-value constructor instead reads from the pointer alone
            // through ByteArrayMarshaler.
            if (fontStruct.tofldr > vjruap.xybvfi(0) && fontStruct.toflds != IntPtr.Zero) {
                fontFile = new byte[fontStruct.tofldr];
                Marshal.Copy(fontStruct.toflds, xmudbv, vjruap.xybvfi(0), fontStruct.tofldr);
            }
            else if (fontStruct.tofldt > vjruap.xybvfi(0) && fontStruct.tofldu != IntPtr.Zero) {
                fontFile = new byte[fontStruct.tofldt];
                Marshal.Copy(fontStruct.tofldu, xmudbv, vjruap.xybvfi(0), fontStruct.tofldt);
            } else if (fontStruct.tofldv > vjruap.xybvfi(0) && fontStruct.tofldw != IntPtr.Zero) {
                fontFile = new byte[fontStruct.tofldv];
                Marshal.Copy(fontStruct.tofldw, xmudbv, vjruap.xybvfi(0), fontStruct.tofldv);
            }

            text3 = StringMarshaler.PointerToString(fontStruct.tofldy);
            text4 = StringMarshaler.PointerToString(fontStruct.toflea);
            text5 = StringMarshaler.PointerToString(fontStruct.toflec);
            text6 = StringMarshaler.PointerToString(fontStruct.toflee);
            text7 = StringMarshaler.PointerToString(fontStruct.tofleg);
            if (fontStruct.tofleh > vjruap.xybvfi(0) && fontStruct.toflei != IntPtr.Zero) {
                List<vjrtwb> fonts = new List<vjrtwb>();
                nint[] pointers = new nint[fontStruct.tofleh];
                Marshal.Copy(fontStruct.toflei, pointers, vjruap.xybvfi(0), fontStruct.tofleh);
                for (int num = vjruap.xybvfi(0); num < fontStruct.tofleh; num += vjruap.xybvfi(1)) {
                    vjrtxp value = new vjrtxp(documentId, pointers[num], true);
                    fonts.Add(value);
                }

                descendantFonts = fonts;
            }
            else {
                descendantFonts = new List<vjrtwb>();
            }

            List<vjrtxn> entryList = new List<vjrtxn>();
            if (fontStruct.toflej > vjruap.xybvfi(0) && fontStruct.toflek != IntPtr.Zero) {
                int entrySize = Marshal.SizeOf<vjrtxm>();
                for (int num = vjruap.xybvfi(0); num < fontStruct.toflej; num += vjruap.xybvfi(1)) {
                    nint entryPointer = new IntPtr(((IntPtr)fontStruct.toflek).ToInt64() + num * entrySize);
                    vjrtxn value = new vjrtxn(documentId, entryPointer);
                    entryList.Add(value);
                }
            }

            entries = entryList;
            intValue2 = fontStruct.toflel;
            intValue3 = fontStruct.toflem;
            // intArray is allocated before the count is tested, so a toflen of zero yields an
            // empty array rather than null.
            intArray = new int[fontStruct.toflen];
            if (fontStruct.toflen > vjruap.xybvfi(0)) {
                Marshal.Copy(fontStruct.tofleo, xmudcf, vjruap.xybvfi(0), fontStruct.toflen);
            }

            intValue4 = fontStruct.toflep;
            flag3 = (uint)fontStruct.tofleq > (uint)vjruap.xybvfi(0);
            // FreeStruct runs only for a top-level struct whose tofler is zero, and only after
            // every value above has been copied out. Structs built by umbcjk carry the tofler
            // value set there, and children are skipped through isChild.
            if (fontStruct.tofler == 0 && !isChild) {
                PdfiumInterop.FreeStruct(out structPointer, vjruap.xybvfi(27));
            }
        }

        /// <summary>
        /// JSON output is not available for this type; calling ToJson always throws
        /// NotSupportedException.
        /// </summary>
        public string ToJson() {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public void Dispose() => DeletePointer();

        /// <summary>
        /// Builds a vjrtxo from the current property values and allocates unmanaged memory for each
        /// string, font byte array, child font, entry and the integer array. The result is kept in
        /// marshaledStruct, which umbcjl uses later to free those buffers.
        /// </summary>
        public vjrtxo umbcjk() {
            vjrtxo fontStruct = new vjrtxo();
            // tofler is the marker umbcjl and the pointer constructor check. It is set here and
            // again before returning.
            fontStruct.tofler = vjruap.xybvfi(1);
            fontStruct.toflcg = ObjNum;
            fontStruct.toflch = xmudci;
            // StringToPointer returns the buffer and writes its length into the paired field
            // through out. umbcjl later frees each of these pointers with FreeHGlobal.
            fontStruct.toflcj = StringMarshaler.StringToPointer(xmudcj, out fontStruct.toflci);
            fontStruct.toflcl = StringMarshaler.StringToPointer(xmudck, out fontStruct.toflck);
            fontStruct.toflcn = StringMarshaler.StringToPointer(xmudcl, out fontStruct.toflcm);
            fontStruct.toflcp = StringMarshaler.StringToPointer(xmudcm, out fontStruct.toflco);
            fontStruct.toflcr = StringMarshaler.StringToPointer(xmudcn, out fontStruct.toflcq);
            fontStruct.toflct = StringMarshaler.StringToPointer(xmudco, out fontStruct.toflcs);
            fontStruct.toflcu = xmudcp;
            fontStruct.toflcv = xmudcq;
            fontStruct.toflcx = StringMarshaler.StringToPointer(Name, out fontStruct.toflcw);
            fontStruct.toflcy = IsEmbedded ? 1 : 0;
            fontStruct.toflcz = xmudbg ? 1 : 0;
            fontStruct.toflda = Type;
            fontStruct.tofldb = xmudbh ? 1 : 0;
            fontStruct.tofldc = xmudbi;
            fontStruct.tofldd = xmudbj;
            fontStruct.toflde = xmudbk;
            fontStruct.tofldf = xmudbl;
            fontStruct.tofldg = xmudbm;
            fontStruct.tofldh = xmudbn;
            fontStruct.tofldi = xmudbo;
            fontStruct.tofldj = xmudbp;
            fontStruct.tofldk = xmudbq;
            fontStruct.tofldl = xmudbr;
            fontStruct.tofldm = xmudbs;
            fontStruct.tofldo = StringMarshaler.StringToPointer(xmudbt, out fontStruct.tofldn);
            fontStruct.tofldq = StringMarshaler.StringToPointer(xmudbu, out fontStruct.tofldp);
            // All three font-byte slots are cleared first, so at most one of them is filled by the
            // switch below.
            fontStruct.toflds = IntPtr.Zero;
            fontStruct.tofldr = vjruap.xybvfi(0);
            fontStruct.tofldu = IntPtr.Zero;
            fontStruct.tofldt = vjruap.xybvfi(0);
            fontStruct.tofldw = IntPtr.Zero;
            fontStruct.tofldv = vjruap.xybvfi(0);
            // Null or empty font bytes leave all three slots at zero and IntPtr.Zero.
            if (xmudbv != null && xmudbv.Length != 0) {
                switch (Type) {
                    case 1:
                        fontStruct.tofldr = xmudbv.Length;
                        fontStruct.toflds = Marshal.AllocHGlobal(xmudbv.Length);
                        Marshal.Copy(xmudbv, vjruap.xybvfi(0), fontStruct.toflds, xmudbv.Length);
                        break;
                    case 4:
                        fontStruct.tofldt = xmudbv.Length;
                        fontStruct.tofldu = Marshal.AllocHGlobal(xmudbv.Length);
                        Marshal.Copy(xmudbv, vjruap.xybvfi(0), fontStruct.tofldu, xmudbv.Length);
                        break;
                    default:
                        fontStruct.tofldv = xmudbv.Length;
                        fontStruct.tofldw = Marshal.AllocHGlobal(xmudbv.Length);
                        Marshal.Copy(xmudbv, vjruap.xybvfi(0), fontStruct.tofldw, xmudbv.Length);
                        break;
                }
            }

            fontStruct.tofldy = StringMarshaler.StringToPointer(xmudbw, out fontStruct.tofldx);
            fontStruct.toflea = StringMarshaler.StringToPointer(xmudbx, out fontStruct.tofldz);
            fontStruct.toflec = StringMarshaler.StringToPointer(xmudby, out fontStruct.tofleb);
            fontStruct.toflee = StringMarshaler.StringToPointer(xmudbz, out fontStruct.tofled);
            fontStruct.tofleg = StringMarshaler.StringToPointer(xmudca, out fontStruct.toflef);
            // Both tracking lists are refilled on every call, so they describe only the buffers of
            // the latest struct.
            childFonts.Clear();
            if (xmudcb != null && xmudcb.Count > vjruap.xybvfi(0)) {
                List<nint> pointers = new List<nint>();
                for (int num = vjruap.xybvfi(0); num < xmudcb.Count; num += vjruap.xybvfi(1)) {
                    // Each descendant is copied into a new vjrtxp. Its GetPointer call has no
                    // target, so it allocates its own struct block, which umbcjl frees because
                    // hasExternalPointer stays false.
                    vjrtxp value = new vjrtxp(xmudcb[num]);
                    pointers.Add(value.GetPointer());
                    childFonts.Add(value);
                }

                int pointerSize = Marshal.SizeOf<nint>();
                // The pointer array takes pointer size times count bytes; three children on a
                // 64-bit process use 24 bytes.
                nint buffer = Marshal.AllocHGlobal(pointerSize * pointers.Count);
                Marshal.Copy(pointers.ToArray(), vjruap.xybvfi(0), buffer, pointers.Count);
                fontStruct.toflei = buffer;
                fontStruct.tofleh = xmudcb.Count;
            }
            else {
                fontStruct.toflei = IntPtr.Zero;
                fontStruct.tofleh = vjruap.xybvfi(0);
            }

            // Entries are written into one block, and each vjrtxn fills its own slot through
            // GetPointer(entryPointer) instead of allocating its own memory.
            marshaledEntries.Clear();
            if (xmudcc != null && xmudcc.Count > vjruap.xybvfi(0)) {
                int entrySize = Marshal.SizeOf<vjrtxm>();
                // A single allocation holds every entry. umbcjl therefore frees just this block
                // after calling epeelb on each wrapper.
                fontStruct.toflek = Marshal.AllocHGlobal(entrySize * xmudcc.Count);
                for (int num = vjruap.xybvfi(0); num < xmudcc.Count; num += vjruap.xybvfi(1)) {
                    nint entryPointer = new IntPtr(((IntPtr)fontStruct.toflek).ToInt64() + num * entrySize);
                    vjrtxn value = new vjrtxn(xmudcc[num]);
                    value.GetPointer(entryPointer);
                    marshaledEntries.Add(value);
                }

                fontStruct.toflej = xmudcc.Count;
            }
            else {
                fontStruct.toflek = IntPtr.Zero;
                fontStruct.toflej = vjruap.xybvfi(0);
            }

            fontStruct.toflel = xmudcd;
            fontStruct.toflem = xmudce;
            fontStruct.tofleo = IntPtr.Zero;
            // A null array is sent as count 0 with a zero pointer. An empty array gets the same
            // zero pointer because the allocation below is skipped.
            fontStruct.toflen = ((xmudcf == null) ? vjruap.xybvfi(0) : xmudcf.Length);
            if (xmudcf != null && xmudcf.Length != 0) {
                fontStruct.tofleo = Marshal.AllocHGlobal(Marshal.SizeOf<int>() * xmudcf.Length);
                Marshal.Copy(xmudcf, vjruap.xybvfi(0), fontStruct.tofleo, xmudcf.Length);
            }

            fontStruct.toflep = xmudcg;
            fontStruct.tofleq = xmudch ? 1 : 0;
            fontStruct.tofler = vjruap.xybvfi(1);
            // Storing the struct is what lets umbcjl find the buffers. Without this assignment
            // nothing could release them.
            marshaledStruct = fontStruct;
            return fontStruct;
        }

        /// <summary>
        /// With no target, memory of the struct's marshaled size is allocated and owned here. With
        /// a target, the struct is written into caller memory, as umbcjk does for entries in the
        /// parent's block. In both cases umbcjk runs first, so fresh buffers are allocated on every
        /// call.
        /// </summary>
        public nint GetPointer(nint? target = null) {
            if (target is null)
                DeletePointer();

            vjrtxo fontStruct = umbcjk();
            // This records whether the written block belongs to the caller, which controls whether
            // a parent's umbcjl frees nativePointer.
            hasExternalPointer = target.HasValue;
            if (target is null) {
                // Marshal.SizeOf is taken from the built struct, so the block exactly fits a
                // vjrtxo.
                target = Marshal.AllocHGlobal(Marshal.SizeOf(fontStruct));
            }

            nativePointer = target.Value;
            Marshal.StructureToPtr(fontStruct, target.Value, vjruap.xybvfi(0) != 0);
            return target.Value;
        }

        /// <summary>
        /// Releases the unmanaged buffers recorded in marshaledStruct by the last umbcjk call,
        /// including the buffers and struct blocks of each child font and the entry block.
        /// </summary>
        internal void umbcjl() {
            // A tofler of zero means no struct from umbcjk is recorded (as for the default
            // marshaledStruct), so there is nothing to free.
            if (marshaledStruct.tofler == 0)
                return;

            // Each pointer is freed and then set to IntPtr.Zero. A second umbcjl call therefore
            // skips the freed buffers instead of freeing them again.
            if (marshaledStruct.toflcj != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflcj);
            }

            marshaledStruct.toflcj = IntPtr.Zero;
            if (marshaledStruct.toflcl != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflcl);
            }

            marshaledStruct.toflcl = IntPtr.Zero;
            if (marshaledStruct.toflcn != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflcn);
            }

            marshaledStruct.toflcn = IntPtr.Zero;
            if (marshaledStruct.toflcp != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflcp);
            }

            marshaledStruct.toflcp = IntPtr.Zero;
            if (marshaledStruct.toflcr != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflcr);
            }

            marshaledStruct.toflcr = IntPtr.Zero;
            if (marshaledStruct.toflct != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflct);
            }

            marshaledStruct.toflct = IntPtr.Zero;
            if (marshaledStruct.toflcx != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflcx);
            }

            marshaledStruct.toflcx = IntPtr.Zero;
            if (marshaledStruct.tofldo != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.tofldo);
            }

            marshaledStruct.tofldo = IntPtr.Zero;
            if (marshaledStruct.tofldq != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.tofldq);
            }

            marshaledStruct.tofldq = IntPtr.Zero;
            if (marshaledStruct.toflds != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflds);
            }

            marshaledStruct.toflds = IntPtr.Zero;
            if (marshaledStruct.tofldu != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.tofldu);
            }

            marshaledStruct.tofldu = IntPtr.Zero;
            if (marshaledStruct.tofldw != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.tofldw);
            }

            marshaledStruct.tofldw = IntPtr.Zero;
            if (marshaledStruct.tofldy != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.tofldy);
            }

            marshaledStruct.tofldy = IntPtr.Zero;
            if (marshaledStruct.toflea != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflea);
            }

            marshaledStruct.toflea = IntPtr.Zero;
            if (marshaledStruct.toflec != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflec);
            }

            marshaledStruct.toflec = IntPtr.Zero;
            if (marshaledStruct.toflee != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.toflee);
            }

            marshaledStruct.toflee = IntPtr.Zero;
            if (marshaledStruct.tofleg != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.tofleg);
            }

            marshaledStruct.tofleg = IntPtr.Zero;
            if (marshaledStruct.tofleo != IntPtr.Zero) {
                Marshal.FreeHGlobal(marshaledStruct.tofleo);
            }

            marshaledStruct.tofleo = IntPtr.Zero;
            // Children are released before the pointer array that references them. Each child
            // first frees its own nested buffers, then its struct block is freed unless it was
            // written into external memory.
            if (marshaledStruct.toflei != IntPtr.Zero) {
                foreach (vjrtxp childFont in childFonts) {
                    childFont.umbcjl();
                    if (!childFont.hasExternalPointer && childFont.nativePointer != IntPtr.Zero) {
                        Marshal.FreeHGlobal(childFont.nativePointer);
                        childFont.nativePointer = IntPtr.Zero;
                    }
                }

                Marshal.FreeHGlobal(marshaledStruct.toflei);
            }

            marshaledStruct.toflei = IntPtr.Zero;
            // Each entry releases its own nested buffers through epeelb before the shared block
            // holding all entries is freed.
            if (marshaledStruct.toflek != IntPtr.Zero) {
                foreach (vjrtxn entry in marshaledEntries) {
                    entry.epeelb();
                }

                Marshal.FreeHGlobal(marshaledStruct.toflek);
            }

            marshaledStruct.toflek = IntPtr.Zero;
        }

        public void DeletePointer() {
        }

        /// <summary>
        /// Mixes numeric and string members into one int, then XORs in the hashes of every entry
        /// and descendant font.
        /// </summary>
        public override int GetHashCode() {
            // The float sum is truncated toward zero before the addition: 1.9 becomes 1 and -1.9
            // becomes -1. Integer overflow and a uint ObjNum above int.MaxValue wrap around in an
            // unchecked context.
            int hash = (int)ObjNum + (int)xmudbi + (int)(xmudbo + xmudbn - xmudbm - xmudbp);
            hash += xmudce;
            hash -= xmudbl;
            hash -= xmudcd;
            hash += xmudcp;
            hash -= xmudcg;
            // Null strings contribute vjruap.xybvfi(1) instead of a hash, so a null and a non-null
            // value generally give different results.
            hash ^= Name == null ? vjruap.xybvfi(1) : vjrtym.soosgm(Name);
            hash ^= xmudcj == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudcj);
            hash ^= xmudca == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudca);
            hash ^= xmudco == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudco);
            hash ^= xmudcn == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudcn);
            hash ^= xmudbz == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudbz);
            hash ^= xmudbx == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudbx);
            hash ^= xmudbt == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudbt);
            // XOR ignores order, and equal values cancel out. Two entries that both hash to h
            // leave the total unchanged, since hash ^ h ^ h equals hash.
            foreach (int value in xmudcc?.Select(entry => entry.GetHashCode()) ?? Enumerable.Empty<int>()) {
                hash ^= value;
            }

            foreach (int value in xmudcb?.Select(font => font.GetHashCode()) ?? Enumerable.Empty<int>()) {
                hash ^= value;
            }

            return hash;
        }

        /// <summary>
        /// xmudbf, ObjNum, DocumentId, FontData, FontSize, Name and PageIndex are the only members
        /// that can change after construction. The other properties return the read-only fields.
        /// </summary>
        public vjrtxf xmudbf { get => details; set => details = value; }

        public uint ObjNum { get; set; }

        public IDocumentId DocumentId { get; set; }

        public byte[] FontData { get; set; }

        public float FontSize { get; set; }

        public bool IsEmbedded => isEmbedded;

        public bool xmudbg => flag1;

        public int Type => fontType;

        public bool xmudbh => flag2;

        public float xmudbi => floatValue1;

        public float xmudbj => floatValue2;

        public float xmudbk => floatValue3;

        public int xmudbl => intValue1;

        public float xmudbm => floatValue4;

        public float xmudbn => floatValue5;

        public float xmudbo => floatValue6;

        public float xmudbp => floatValue7;

        public float xmudbq => floatValue8;

        public float xmudbr => floatValue9;

        public float xmudbs => floatValue10;

        public string xmudbt => text1;

        public string xmudbu => text2;

        public byte[] xmudbv => fontFile;

        public string xmudbw => text3;

        public string xmudbx => text4;

        public string xmudby => text5;

        public string xmudbz => text6;

        public string xmudca => text7;

        public IReadOnlyList<vjrtwb> xmudcb => descendantFonts;

        public IReadOnlyList<vjrtvz> xmudcc => entries;

        public int xmudcd => intValue2;

        public int xmudce => intValue3;

        public int[] xmudcf => intArray;

        public int xmudcg => intValue4;

        public uint xmudci => unsignedValue;

        public string xmudcj => utf8Text1;

        public string xmudck => utf8Text2;

        public string xmudcl => utf8Text3;

        public string xmudcm => utf8Text4;

        public string xmudcn => text8;

        public string xmudco => text9;

        public int xmudcp => intValue5;

        public int xmudcq => intValue6;

        public string Name { get; set; }

        public uint PageIndex { get; set; }

        public bool xmudch => flag3;

        /// <summary>
        /// Every conversion calls GetPointer with no target, so it rebuilds the struct and
        /// allocates new unmanaged memory each time. Converting the same instance twice yields two
        /// different blocks.
        /// </summary>
        public static implicit operator nint(vjrtxp settings) {
            return settings.GetPointer(null);
        }
    }
}
