/*
 * Turns native structs and pointer arrays from a PDF engine into managed objects and writes the
 * objects back out as native structs. vjrtvh copies a native array of character pointers into a
 * list of vjrtvg wrappers and can free that array. vjrtvk and vjrtvl each read one struct into
 * properties, trimming every string, and their GetPointer methods allocate wide-string buffers and
 * a struct block that hold the current property values. A vjrtvl struct holds a contiguous block
 * of vjrtvi structs, so reading and writing it builds vjrtvk children, and each child read from
 * native memory gets its stniat pointed back at that vjrtvl. The GetHashCode overrides combine
 * values with XOR, so list order does not change the hash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Pdfium;
using EvtaLiaware.Abstractions;

namespace Iron.Ocr.Extensions
{
    #region vjrtvh
    /// <summary>
    /// A list of document characters backed by one List, which keeps the order in which characters
    /// were added or inserted; every IList member passes straight through to that list.
    /// </summary>
    internal class vjrtvh : IDocumentCharCollection, IList<EvtaLiaware.Abstractions.Pdf.IDocumentCharacter>, ICollection<EvtaLiaware.Abstractions.Pdf.IDocumentCharacter>, IEnumerable<EvtaLiaware.Abstractions.Pdf.IDocumentCharacter>, IEnumerable
    {
        #region vjrtvh hjagtr
        private readonly List<EvtaLiaware.Abstractions.Pdf.IDocumentCharacter> _characters = new List<EvtaLiaware.Abstractions.Pdf.IDocumentCharacter>();
        #endregion vjrtvh hjagtr
        #region vjrtvh empfsn
        /// <summary>
        /// Reads count pointers from the native array at charactersPointer and wraps each one in a
        /// vjrtvg that carries documentId. When freeNative is set, only the array block is handed
        /// to FreeBytes after the loop; each element pointer is passed to its vjrtvg as it is.
        /// </summary>
        internal vjrtvh(IDocumentId documentId, nint charactersPointer, int count, bool freeNative = true)
        {
            // A zero count or a null array yields an empty list, and in that case nothing is
            // freed, even when freeNative is set.
            if (count == 0 || charactersPointer == IntPtr.Zero)
                return;
            // The pointers are copied into a managed array first, so the loop below does not read
            // native memory again after this point.
            var pointers = new IntPtr[count];
            Marshal.Copy(charactersPointer, pointers, vjruap.xybvfi(0), count);
            for (var i = vjruap.xybvfi(0); i < count; i += vjruap.xybvfi(1))
            {
                EvtaLiaware.Abstractions.Pdf.IDocumentCharacter character = new vjrtvg(documentId, pointers[i]);
                Add(character);
            }

            // This runs only after every wrapper has been built, because the loop reads from the
            // copied array and no longer needs the native block.
            if (freeNative)
                PdfiumInterop.FreeBytes(charactersPointer, vjruap.xybvfi(0));
        }

        internal vjrtvh()
        {
        }

        public IEnumerator<EvtaLiaware.Abstractions.Pdf.IDocumentCharacter> GetEnumerator() =>
            _characters.GetEnumerator();

        /// <summary>
        /// The hash is seeded with vjruap.xybvfi(1167), and each character's hash is XORed into it.
        /// Order does not matter, and two characters with the same hash cancel each other out. For
        /// example, hashes 5 and 5 leave the seed unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = vjruap.xybvfi(1167);
            foreach (var i in this.Select(t => t.GetHashCode()))
                hash ^= i;

            return hash;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Add(EvtaLiaware.Abstractions.Pdf.IDocumentCharacter item) => _characters.Add(item);
        public void Clear() => _characters.Clear();

        public bool Contains(EvtaLiaware.Abstractions.Pdf.IDocumentCharacter item) =>
            _characters.Contains(item);

        public void CopyTo(EvtaLiaware.Abstractions.Pdf.IDocumentCharacter[] array, int arrayIndex) =>
            _characters.CopyTo(array, arrayIndex);

        public bool Remove(EvtaLiaware.Abstractions.Pdf.IDocumentCharacter item) => _characters.Remove(item);

        public int Count => _characters.Count;
        /// <summary>
        /// The value comes from comparing one call result with itself using !=.
        /// </summary>
        public bool IsReadOnly => vjruap.xybvfi(0) != vjruap.xybvfi(0);
        public int IndexOf(EvtaLiaware.Abstractions.Pdf.IDocumentCharacter item) => _characters.IndexOf(item);
        public void Insert(int index, EvtaLiaware.Abstractions.Pdf.IDocumentCharacter item) => _characters.Insert(index, item);
        public void RemoveAt(int index) => _characters.RemoveAt(index);

        public EvtaLiaware.Abstractions.Pdf.IDocumentCharacter this[int index]
        {
            get => _characters[index];
            set => _characters[index] = value;
        }
        #endregion vjrtvh empfsn
    }
    #endregion vjrtvh

    #region vjrtvk
    /// <summary>
    /// Holds the text strings, a kind, a numeric object and page identity, a list of option strings
    /// and a box given as origin plus size. It can also be converted to and from the native vjrtvi
    /// layout.
    /// </summary>
    internal class vjrtvk : vjrtwl, vjrtwk, vjrtve, IPdfDocumentObject, EvtaLiaware.Abstractions.IDocumentObject, IMarshalableStruct, IDisposable
    {
        #region vjrtvk clunbd
        /// <summary>
        /// Each conversion calls GetPointer, which frees the buffers from the previous conversion
        /// and allocates a new struct block.
        /// </summary>
        public static implicit operator nint(vjrtvk settings) => settings.GetPointer();
        #endregion vjrtvk clunbd
        #region vjrtvk aubnub
        public List<string> stniaq
        {
            get => _stringValues;
            internal set => _stringValues = value;
        }

        public string stniar
        {
            get => _primaryText;
            set => _primaryText = value;
        }

        public vjrtwy stnias
        {
            get => _kind;
            set => _kind = value;
        }

        public vjrtwj stniat
        {
            get => _parent;
            set => _parent = value;
        }

        public vjrtxf xmudbf
        {
            get => _format;
            set => _format = value;
        }

        public IDocumentId DocumentId
        {
            get => _documentId;
            set => _documentId = value;
        }

        public uint ObjNum
        {
            get => _objectNumber;
            set => _objectNumber = value;
        }

        public string stniau
        {
            get => _secondaryText;
            set => _secondaryText = value;
        }

        public string stniav
        {
            get => _tertiaryText;
            set => _tertiaryText = value;
        }

        public uint PageIndex
        {
            get => _pageIndex;
            set => _pageIndex = value;
        }

        public double ulwuma
        {
            get => _x;
            set => _x = value;
        }

        public double ulwumb
        {
            get => _y;
            set => _y = value;
        }

        public double ulwumc
        {
            get => _width;
            set => _width = value;
        }

        public double ulwumd
        {
            get => _height;
            set => _height = value;
        }

        #endregion vjrtvk aubnub
        #region vjrtvk mismkr
        /// <summary>
        /// Nonzero only after GetPointer has run. DeletePointer releases buffers only while this is
        /// set.
        /// </summary>
        nint _nativePointer = IntPtr.Zero;
        /// <summary>
        /// The last struct written by GetPointer. DeletePointer reads its buffer pointers to know
        /// what to free.
        /// </summary>
        private vjrtvi _nativeData;

        private List<string> _stringValues = new List<string>();
        private string _primaryText;
        private vjrtwy _kind;
        private vjrtwj _parent;
        private vjrtxf _format;
        private IDocumentId _documentId;
        private uint _objectNumber;
        private string _secondaryText;
        private string _tertiaryText;
        private uint _pageIndex;
        private double _x;
        private double _y;
        private double _width;
        private double _height;

        #endregion vjrtvk mismkr
        #region vjrtvk aapssj
        /// <summary>
        /// Copies property values from another vjrtwl. stniaq takes the same List instance as the
        /// source, so adding an option through either object affects both. xmudbf and stniat are
        /// not copied.
        /// </summary>
        internal vjrtvk(vjrtwl source)
        {
            stniaq = source.stniaq;
            stniar = source.stniar;
            stnias = source.stnias;
            DocumentId = ((IPdfDocumentObject)source).DocumentId;
            ObjNum = ((IPdfDocumentObject)source).ObjNum;
            stniau = source.stniau;
            PageIndex = ((IPdfDocumentObject)source).PageIndex;
            ulwuma = ((vjrtwk)source).ulwuma;
            ulwumb = ((vjrtwk)source).ulwumb;
            ulwumc = ((vjrtwk)source).ulwumc;
            ulwumd = ((vjrtwk)source).ulwumd;
            stniav = source.stniav;
        }

        internal vjrtvk()
        {
        }

        /// <summary>
        /// Reads a vjrtvi at pointer and trims each string. A null text stays null because of the
        /// ?. operator.
        /// </summary>
        public vjrtvk(IDocumentId documentId, nint pointer)
        {
            DocumentId = documentId;
            var native = Marshal.PtrToStructure<vjrtvi>(pointer);
            stniar = StringMarshaler.PointerToString(native.vcugmj, native.vcugmi)?.Trim();
            stniau = StringMarshaler.PointerToString(native.vcugms, native.vcugmr)?.Trim();
            stnias = (vjrtwy)native.vcugmh;
            ObjNum = native.vcugmf;
            PageIndex = (uint)native.vcugmg;
            ulwuma = native.vcugmk;
            // The native struct stores the two horizontal edges and two vertical values, not a
            // size. For example, vcugmk 10 and vcugml 15 give x 10 and width 5, and vcugmn 20 and
            // vcugmm 28 give y 20 and height 8. GetPointer writes the same four numbers back.
            ulwumc = native.vcugml - native.vcugmk;
            ulwumd = native.vcugmm - native.vcugmn;
            ulwumb = native.vcugmn;
            stniav = StringMarshaler.PointerToString(native.vcugmu, native.vcugmt)?.Trim();
            // vcugmo is the option count. vcugmp points to an int array of string lengths, and
            // vcugmq points to an array of string pointers of the same count. Both arrays are
            // copied before each string is read.
            if (native.vcugmo > vjruap.xybvfi(0))
            {
                var lengths = new int[native.vcugmo];
                var stringPointers = new nint[native.vcugmo];
                Marshal.Copy(native.vcugmp, lengths, vjruap.xybvfi(0), native.vcugmo);
                Marshal.Copy(native.vcugmq, stringPointers, vjruap.xybvfi(0), native.vcugmo);
                for (var n = vjruap.xybvfi(0); n < native.vcugmo; n += vjruap.xybvfi(1))
                {
                    var text = StringMarshaler.PointerToString(stringPointers[n], lengths[n]);
                    stniaq.Add(text.Trim());
                }
            }
        }

        /// <summary>
        /// Dispose releases only the buffers owned through the last GetPointer call.
        /// </summary>
        public void Dispose() => DeletePointer();

        /// <summary>
        /// The zeroing after the guarded block means a second call finds _nativePointer cleared and
        /// frees nothing, so calling Dispose twice does not free the same buffer twice.
        /// </summary>
        public void DeletePointer()
        {
            if (_nativePointer != IntPtr.Zero)
            {
                // Each option string is freed first by reading its pointer out of the pointer
                // array at n times the pointer size, and then the array itself is freed, so no
                // string pointer is read after its array is gone.
                if (_nativeData.vcugmq != IntPtr.Zero)
                {
                    for (var n = 0; n < _nativeData.vcugmo; n++)
                        Marshal.FreeHGlobal(Marshal.ReadIntPtr(_nativeData.vcugmq, n * IntPtr.Size));
                    Marshal.FreeHGlobal(_nativeData.vcugmq);
                }
                if (_nativeData.vcugmp != IntPtr.Zero)
                    Marshal.FreeHGlobal(_nativeData.vcugmp);
                if (_nativeData.vcugmj != IntPtr.Zero)
                    Marshal.FreeHGlobal(_nativeData.vcugmj);
                if (_nativeData.vcugms != IntPtr.Zero)
                    Marshal.FreeHGlobal(_nativeData.vcugms);
                if (_nativeData.vcugmu != IntPtr.Zero)
                    Marshal.FreeHGlobal(_nativeData.vcugmu);
            }

            _nativePointer = IntPtr.Zero;
            _nativeData.vcugmq = IntPtr.Zero;
            _nativeData.vcugmp = IntPtr.Zero;
            _nativeData.vcugmj = IntPtr.Zero;
            _nativeData.vcugms = IntPtr.Zero;
            _nativeData.vcugmu = IntPtr.Zero;
            _nativeData.vcugmw = IntPtr.Zero;
        }

        /// <summary>
        /// XORs the three strings, the kind, and the sum of ObjNum and PageIndex. The box sum is
        /// cut to an int, so x 10, y 20, width 5 and height 8.7 add up to 43.7 and contribute 43.
        /// Each option string is XORed in, so equal options in pairs cancel.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = vjrtym.soosgm(stniar) ^ vjrtym.soosgm(stniau) ^ vjrtym.soosgm(stniav) ^ (int)stnias ^
                       (int)(ObjNum + PageIndex);
            hash ^= (int)(ulwuma + ulwumb + ulwumc + ulwumd);
            foreach (var i in stniaq.Select(t => vjrtym.soosgm(t)))
                hash ^= i;

            return hash;
        }

        /// <summary>
        /// Writes the current properties into a new vjrtvi. When target is given, the struct is
        /// written there and no new block is allocated; vjrtvl uses this to fill its contiguous
        /// child array. Otherwise a block the size of the struct is allocated with AllocHGlobal,
        /// and the caller receives it.
        /// </summary>
        public nint GetPointer(nint? target = null)
        {
            // Frees the buffers from any earlier call before their pointers in _nativeData are
            // overwritten below.
            DeletePointer();
            var native = new vjrtvi();
            native.vcugmv = vjruap.xybvfi(1);
            native.vcugmf = ObjNum;
            native.vcugmg = (int)PageIndex;
            native.vcugmh = (int)stnias;
            native.vcugmk = ulwuma;
            // The right and top values are derived here as origin plus size, which matches the
            // subtraction in the pointer constructor.
            native.vcugml = ulwuma + ulwumc;
            native.vcugmm = ulwumb + ulwumd;
            native.vcugmn = ulwumb;
            native.vcugmj = StringMarshaler.StringToWidePointer(stniar, out native.vcugmi);
            native.vcugms = StringMarshaler.StringToWidePointer(stniau, out native.vcugmr);
            native.vcugmu = StringMarshaler.StringToWidePointer(stniav, out native.vcugmt);
            native.vcugmo = stniaq.Count;
            // With no options, both array pointers stay null, which DeletePointer checks before
            // freeing.
            if (stniaq.Count > vjruap.xybvfi(0))
            {
                native.vcugmq = Marshal.AllocHGlobal(IntPtr.Size * stniaq.Count);
                // The lengths array gets its own block, separate from the block of string
                // pointers. Both are filled by Marshal.Copy after every string has been converted.
                native.vcugmp = Marshal.AllocHGlobal(vjruap.xybvfi(8) * stniaq.Count);
                var lengths = new int[stniaq.Count];
                var stringPointers = new nint[stniaq.Count];
                for (var n = vjruap.xybvfi(0); n < stniaq.Count; n += vjruap.xybvfi(1))
                    stringPointers[n] = StringMarshaler.StringToWidePointer(stniaq[n], out lengths[n]);
                Marshal.Copy(lengths, vjruap.xybvfi(0), native.vcugmp, stniaq.Count);
                Marshal.Copy(stringPointers, vjruap.xybvfi(0), native.vcugmq, stniaq.Count);
            }
            else
            {
                native.vcugmq = IntPtr.Zero;
                native.vcugmp = IntPtr.Zero;
            }

            native.vcugmw = IntPtr.Zero;
            // This is stored before the struct is written so that the next DeletePointer can free
            // these exact buffers.
            _nativeData = native;
            target ??= Marshal.AllocHGlobal(Marshal.SizeOf(native));
            _nativePointer = target.Value;
            // The fDeleteOld argument is the result of comparing one call result with itself using
            // !=.
            Marshal.StructureToPtr(native, target.Value, vjruap.xybvfi(0) != vjruap.xybvfi(0));
            return target.Value;
        }
        #endregion vjrtvk aapssj
    }
    #endregion vjrtvk

    #region vjrtvl
    /// <summary>
    /// Holds text properties, flags, a list of option strings and a list of vjrtwl children. It
    /// marshals to and from the native vjrtvj layout, whose children are stored as an inline run of
    /// vjrtvi structs.
    /// </summary>
    internal class vjrtvl : vjrtwj, vjrtve, IPdfDocumentObject, EvtaLiaware.Abstractions.IDocumentObject, IMarshalableStruct, IDisposable
    {
        #region vjrtvl clofzq
        /// <summary>
        /// Each conversion runs GetPointer and allocates a new struct block along with new child
        /// and string buffers.
        /// </summary>
        public static implicit operator nint(vjrtvl settings) => settings.GetPointer();
        #endregion vjrtvl clofzq
        #region vjrtvl enxhyk
        private vjrtvj _nativeData;


        public List<vjrtwl> ulwume
        {
            get => _children;
            private set => _children = value;
        }

        public vjrtxf xmudbf
        {
            get => _format;
            set => _format = value;
        }

        public List<string> ulwumf
        {
            get => _options;
            internal set => _options = value;
        }

        public string ulwumg
        {
            get => _value;
            internal set => _value = value;
        }

        public vjrtwz ulwumh
        {
            get => _flags;
            internal set => _flags = value;
        }

        public string ulwumi
        {
            get => _alternateText;
            internal set => _alternateText = value;
        }

        public string ulwumj
        {
            get => _description;
            internal set => _description = value;
        }

        public int ulwumk
        {
            get => _number;
            set => _number = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public bool ulwuml
        {
            // The flag property reads a single bit of ulwumh. The setter sets or clears that bit.
            get => ulwumh.HasFlag((vjrtwz)vjruap.xybvfi(1));
            set => ulwumh = value ? ulwumh | (vjrtwz)vjruap.xybvfi(1) : ulwumh & ~(vjrtwz)vjruap.xybvfi(1);
        }

        public string ulwumm
        {
            get => _extraText;
            set => _extraText = value;
        }

        public uint ObjNum
        {
            get => _objectNumber;
            set => _objectNumber = value;
        }

        public string ulwumn
        {
            get => _kindText;
            internal set => _kindText = value;
        }

        public IDocumentId DocumentId
        {
            get => _documentId;
            set => _documentId = value;
        }

        /// <summary>
        /// Returns a fixed value, whatever the object holds.
        /// </summary>
        public vjrtxa Type => (vjrtxa)vjruap.xybvfi(0);

        public string ulwumo
        {
            get => _qualifiedText;
            set => _qualifiedText = value;
        }

        public uint PageIndex
        {
            get => _pageIndex;
            set => _pageIndex = value;
        }

        #endregion vjrtvl enxhyk
        #region vjrtvl mismkr
        nint _nativePointer = IntPtr.Zero;

        private List<vjrtwl> _children = new List<vjrtwl>();

        private List<string> _options = new List<string>();
        private vjrtxf _format;
        private string _value;
        private vjrtwz _flags;
        private string _alternateText;
        private string _description;
        private int _number;
        private string _name;
        private string _extraText;
        private uint _objectNumber;
        private string _kindText;
        private IDocumentId _documentId;
        private string _qualifiedText;
        private uint _pageIndex;

        #endregion vjrtvl mismkr
        #region vjrtvl aapssj
        internal vjrtvl()
        {
        }

        /// <summary>
        /// Copies property values from another vjrtwj. ulwume and ulwumf take the source's List
        /// instances, so both objects share the same children and options. DocumentId, PageIndex,
        /// xmudbf, ulwumk and ulwumm are not copied.
        /// </summary>
        internal vjrtvl(vjrtwj source)
        {
            ulwume = source.ulwume;
            ulwumf = source.ulwumf;
            ulwumg = source.ulwumg;
            ulwumh = source.ulwumh;
            ulwumj = source.ulwumj;
            ulwumi = source.ulwumi;
            ObjNum = ((IPdfDocumentObject)source).ObjNum;
            ulwumn = source.ulwumn;
            Name = source.Name;
            ulwumo = source.ulwumo;
        }

        /// <summary>
        /// Reads a vjrtvj at pointer in three steps: the trimmed strings, the options from the
        /// parallel lengths and pointer arrays, and then phiqee child structs that lie back to back
        /// from phiqef.
        /// </summary>
        internal vjrtvl(IDocumentId documentId, nint pointer)
        {
            DocumentId = documentId;
            var native = Marshal.PtrToStructure<vjrtvj>(pointer);
            ulwumg = StringMarshaler.PointerToString(native.phiqdr, native.phiqdq)?.Trim();
            ulwumh = (vjrtwz)native.phiqeg;
            ObjNum = native.phiqdm;
            Name = StringMarshaler.PointerToString(native.phiqdt, native.phiqds)?.Trim();
            ulwumi = StringMarshaler.PointerToString(native.phiqeb, native.phiqea)?.Trim();
            ulwumj = StringMarshaler.PointerToString(native.phiqdv, native.phiqdu)?.Trim();
            ulwumn = StringMarshaler.PointerToString(native.phiqed, native.phiqec)?.Trim();
            ulwumo = StringMarshaler.PointerToString(native.phiqdx, native.phiqdw)?.Trim();
            if (native.phiqdn > vjruap.xybvfi(0))
            {
                var lengths = new int[native.phiqdn];
                var stringPointers = new nint[native.phiqdn];
                Marshal.Copy(native.phiqdo, lengths, vjruap.xybvfi(0), native.phiqdn);
                Marshal.Copy(native.phiqdp, stringPointers, vjruap.xybvfi(0), native.phiqdn);
                for (var n = vjruap.xybvfi(0); n < native.phiqdn; n += vjruap.xybvfi(1))
                {
                    var text = StringMarshaler.PointerToString(stringPointers[n], lengths[n]);
                    ulwumf.Add(text.Trim());
                }
            }

            if (native.phiqee > vjruap.xybvfi(0))
            {
                var childSize = Marshal.SizeOf(typeof(vjrtvi));
                for (var t = vjruap.xybvfi(0); t < native.phiqee; t += vjruap.xybvfi(1))
                {
                    // Each child starts at phiqef plus t times the size of vjrtvi. With a child
                    // size of 80 bytes, for example, the third child (t = 2) is read at offset
                    // 160.
                    nint childPointer = new IntPtr(((IntPtr)native.phiqef).ToInt64() + t * childSize);
                    var child = new vjrtvk(documentId, childPointer);
                    // Each child gets a reference back to this object, so the children read here
                    // can reach their owner.
                    child.stniat = this;
                    ulwume.Add(child);
                }
            }

            // This branch depends on phiqei. GetPointer stores vjruap.xybvfi(1) in that field, and
            // FreeStruct is called only when the field equals vjruap.xybvfi(0). The pointer
            // variable is passed out to FreeStruct, which can change it.
            if (native.phiqei == vjruap.xybvfi(0))
                PdfiumInterop.FreeStruct(out pointer, vjruap.xybvfi(4));
        }

        /// <summary>
        /// Adds ObjNum and the flags, then XORs in the six strings, each child's own GetHashCode
        /// and each option. A change to any child therefore changes this hash, while reordering the
        /// children does not.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = (int)ObjNum + (int)ulwumh;
            hash ^= vjrtym.soosgm(Name);
            hash ^= vjrtym.soosgm(ulwumj);
            hash ^= vjrtym.soosgm(ulwumo);
            hash ^= vjrtym.soosgm(ulwumn);
            hash ^= vjrtym.soosgm(ulwumi);
            hash ^= vjrtym.soosgm(ulwumg);
            foreach (var i in ulwume.Select(t => t.GetHashCode()))
                hash ^= i;

            foreach (var i in ulwumf.Select(t => vjrtym.soosgm(t)))
                hash ^= i;

            return hash;
        }

        public void Dispose() => DeletePointer();

        /// <summary>
        /// Builds a vjrtvj from the current properties. Strings go to wide buffers, and the options
        /// become a lengths array plus a pointer array. The children are written as vjrtvi structs
        /// directly inside one block of childSize times their count.
        /// </summary>
        public nint GetPointer(nint? target = null)
        {
            DeletePointer();
            var native = new vjrtvj();
            // This marker is the field that the pointer constructor tests before it calls
            // FreeStruct.
            native.phiqei = vjruap.xybvfi(1);
            native.phiqdm = ObjNum;
            native.phiqeg = (int)ulwumh;
            native.phiqdx = StringMarshaler.StringToWidePointer(ulwumo, out native.phiqdw);
            native.phiqdz = StringMarshaler.StringToWidePointer(ulwumm, out native.phiqdy);
            native.phiqdr = StringMarshaler.StringToWidePointer(ulwumg, out native.phiqdq);
            native.phiqdv = StringMarshaler.StringToWidePointer(ulwumj, out native.phiqdu);
            native.phiqed = StringMarshaler.StringToWidePointer(ulwumn, out native.phiqec);
            native.phiqeb = StringMarshaler.StringToWidePointer(ulwumi, out native.phiqea);
            native.phiqeh = ulwumk;
            native.phiqdt = StringMarshaler.StringToWidePointer(Name, out native.phiqds);
            native.phiqdn = ulwumf.Count;
            if (ulwumf.Count > vjruap.xybvfi(0))
            {
                native.phiqdp = Marshal.AllocHGlobal(IntPtr.Size * ulwumf.Count);
                native.phiqdo = Marshal.AllocHGlobal(vjruap.xybvfi(8) * ulwumf.Count);
                var lengths = new int[ulwumf.Count];
                var stringPointers = new nint[ulwumf.Count];
                for (var n = vjruap.xybvfi(0); n < ulwumf.Count; n += vjruap.xybvfi(1))
                    stringPointers[n] = StringMarshaler.StringToWidePointer(ulwumf[n], out lengths[n]);
                Marshal.Copy(lengths, vjruap.xybvfi(0), native.phiqdo, ulwumf.Count);
                Marshal.Copy(stringPointers, vjruap.xybvfi(0), native.phiqdp, ulwumf.Count);
            }
            else
            {
                native.phiqdp = IntPtr.Zero;
                native.phiqdo = IntPtr.Zero;
            }

            // The child count is set before the array is allocated, so phiqee and the block at
            // phiqef always describe the same number of structs.
            native.phiqee = ulwume.Count;
            if (native.phiqee > vjruap.xybvfi(0))
            {
                var childSize = Marshal.SizeOf(typeof(vjrtvi));
                native.phiqef = Marshal.AllocHGlobal(childSize * ulwume.Count);
                for (var i = vjruap.xybvfi(0); i < ulwume.Count; i += vjruap.xybvfi(1))
                {
                    nint childPointer = new IntPtr(((IntPtr)native.phiqef).ToInt64() + i * childSize);
                    // Each child is first copied into a new vjrtvk through its vjrtwl members, so
                    // any vjrtwl implementation can be marshalled. That vjrtvk then writes itself
                    // in place at its slot instead of allocating its own block.
                    var child = new vjrtvk(ulwume[i]);
                    child.GetPointer(childPointer);
                }
            }
            else
            {
                native.phiqef = IntPtr.Zero;
            }

            _nativeData = native;
            // With no target, the struct block is allocated at the size of vjrtvj and returned to
            // the caller.
            target ??= Marshal.AllocHGlobal(Marshal.SizeOf(native));
            _nativePointer = target.Value;
            Marshal.StructureToPtr(native, target.Value, vjruap.xybvfi(0) != vjruap.xybvfi(0));
            return target.Value;
        }

        public void DeletePointer()
        {
        }
        #endregion vjrtvl aapssj
    }
    #endregion vjrtvl
}
