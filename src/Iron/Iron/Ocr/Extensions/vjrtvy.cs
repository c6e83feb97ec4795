/*
 * Holds one font entry of a PDF document as a mutable object that Newtonsoft.Json can write and
 * read back. It can be built from any vjrtwb, copying its members one by one and turning its child
 * and item lists into new vjrtvy and vjrtvx objects recursively, or from an IDocumentFontObject,
 * which fills only the shared font members and two mirror fields. Only members marked JsonProperty
 * are serialized, so the byte array xmudbv travels as the base64 string xmudbc, and the two
 * read-only lists travel through the concrete lists xmudbd and xmudbe. GetHashCode folds numeric
 * members, string hashes and the hash of every child and item into one int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Opt-in serialization means a member with no JsonProperty attribute, such as PageIndex,
    /// DocumentId, xmudbf, xmudbv, xmudcb or xmudcc, is neither written nor read, and is left at
    /// its default after deserialization.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class vjrtvy : vjrtwb, vjrtve, IPdfDocumentObject, IDocumentObject, IDocumentFontObject, IFont, IJsonSerializable
    {
        /// <summary>
        /// Json.NET creates the object through this constructor and then fills it through the
        /// property setters; JsonProperty lets it use the protected setters as well.
        /// </summary>
        [JsonConstructor]
        internal vjrtvy() { }

        /// <summary>
        /// Copies every member of source onto the new object; the two lists are rebuilt rather than
        /// shared, so later changes to source's lists do not show here. Arrays and other reference
        /// values are passed on as returned by source's getters.
        /// </summary>
        internal vjrtvy(vjrtwb source)
        {
            ObjNum = source.ObjNum;
            xmudbf = source.xmudbf;
            DocumentId = source.DocumentId;
            FontData = source.FontData;
            FontSize = source.FontSize;
            IsEmbedded = source.IsEmbedded;
            Name = source.Name;
            PageIndex = source.PageIndex;
            xmudbg = source.xmudbg;
            Type = source.Type;
            xmudbh = source.xmudbh;
            xmudbi = source.xmudbi;
            xmudbj = source.xmudbj;
            xmudbk = source.xmudbk;
            xmudbl = source.xmudbl;
            xmudbm = source.xmudbm;
            xmudbn = source.xmudbn;
            xmudbo = source.xmudbo;
            xmudbp = source.xmudbp;
            xmudbq = source.xmudbq;
            xmudbr = source.xmudbr;
            xmudbs = source.xmudbs;
            xmudbt = source.xmudbt;
            xmudbu = source.xmudbu;
            xmudbv = source.xmudbv;
            xmudbw = source.xmudbw;
            xmudbx = source.xmudbx;
            xmudby = source.xmudby;
            xmudbz = source.xmudbz;
            xmudca = source.xmudca;

            // Each child becomes a new vjrtvy through this same constructor, so the whole child
            // tree is converted depth first; a null source.xmudcb throws NullReferenceException
            // here.
            List<vjrtvy> childList = new List<vjrtvy>();
            foreach (var child in source.xmudcb)
            {
                childList.Add(new vjrtvy(child));
            }
            xmudcb = childList;

            // Items are wrapped as vjrtvx and stored in xmudcc, whose element type is vjrtvz, so
            // vjrtvx must convert to vjrtvz; a null source.xmudcc throws here as well.
            List<vjrtvx> itemList = new List<vjrtvx>();
            foreach (var item in source.xmudcc)
            {
                itemList.Add(new vjrtvx(item));
            }
            xmudcc = itemList;

            xmudcd = source.xmudcd;
            xmudce = source.xmudce;
            xmudcf = source.xmudcf;
            xmudcg = source.xmudcg;
            xmudch = source.xmudch;
            xmudci = source.xmudci;
            xmudcj = source.xmudcj;
            xmudck = source.xmudck;
            xmudcl = source.xmudcl;
            xmudcm = source.xmudcm;
            xmudcn = source.xmudcn;
            xmudco = source.xmudco;
            xmudcp = source.xmudcp;
            xmudcq = source.xmudcq;
        }

        /// <summary>
        /// Fills only the members IDocumentFontObject exposes; everything else keeps its default,
        /// so both lists stay empty and every xmud string not set below stays null.
        /// </summary>
        internal vjrtvy(IDocumentFontObject source)
        {
            // xmudch and xmudbg come from comparing a vjruap.xybvfi result with zero, not from
            // source.
            xmudch = vjruap.xybvfi(0) != 0;
            ObjNum = source.ObjNum;
            DocumentId = source.DocumentId;
            FontData = source.FontData;
            // xmudbv mirrors FontData, so the font bytes are also written out as the base64 string
            // xmudbc by ToJson.
            xmudbv = source.FontData;
            // Type is set from vjruap.xybvfi rather than copied from source.
            Type = vjruap.xybvfi(1);
            xmudbg = vjruap.xybvfi(0) != 0;
            // Overwrites the FontSize default set by the field initializer.
            FontSize = source.FontSize;
            IsEmbedded = source.IsEmbedded;
            Name = source.Name;
            // xmudcj repeats Name, so both strings feed GetHashCode.
            xmudcj = source.Name;
            PageIndex = source.PageIndex;
        }

        /// <summary>
        /// Returns the JSON text for this object; the type-name handling and formatting enum values
        /// come from vjruap.xybvfi, cast to the Newtonsoft enums.
        /// </summary>
        public string ToJson()
        {
            var settings = new JsonSerializerSettings()
            {
                TypeNameHandling = (TypeNameHandling)vjruap.xybvfi(8),
                Formatting = (Formatting)vjruap.xybvfi(1)
            };


            return JsonConvert.SerializeObject(this, settings);
        }

        private vjrtxf xmudbfValue;

        public vjrtxf xmudbf
        {
            get
            {
                return xmudbfValue;
            }
            set
            {
                xmudbfValue = value;
            }
        }

        private byte[] fontData;

        [JsonProperty]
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

        /// <summary>
        /// Default size used when no constructor overwrites it, which is the case after the
        /// JsonConstructor path if the JSON has no FontSize.
        /// </summary>
        private float fontSize = vjruap.xybvfk(22);

        [JsonProperty]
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

        private bool isEmbedded;

        [JsonProperty]
        public bool IsEmbedded
        {
            get
            {
                return isEmbedded;
            }
            // The protected setter still receives values on deserialization because the property
            // carries JsonProperty.
            protected set
            {
                isEmbedded = value;
            }
        }

        private string name;

        [JsonProperty]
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

        private uint objNum;

        [JsonProperty]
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

        private uint pageIndex;

        /// <summary>
        /// Not serialized, so a round trip through ToJson and Json.NET leaves PageIndex at zero.
        /// </summary>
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

        /// <summary>
        /// Not serialized; it keeps the reference given by a constructor or a caller.
        /// </summary>
        private IDocumentId documentId;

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

        private bool xmudbgValue;

        [JsonProperty]
        public bool xmudbg
        {
            get
            {
                return xmudbgValue;
            }
            protected set
            {
                xmudbgValue = value;
            }
        }

        private int type;

        [JsonProperty]
        public int Type
        {
            get
            {
                return type;
            }
            protected set
            {
                type = value;
            }
        }

        private bool xmudbhValue;

        [JsonProperty]
        public bool xmudbh
        {
            get
            {
                return xmudbhValue;
            }
            protected set
            {
                xmudbhValue = value;
            }
        }

        private float xmudbiValue;

        [JsonProperty]
        public float xmudbi
        {
            get
            {
                return xmudbiValue;
            }
            protected set
            {
                xmudbiValue = value;
            }
        }

        private float xmudbjValue;

        [JsonProperty]
        public float xmudbj
        {
            get
            {
                return xmudbjValue;
            }
            protected set
            {
                xmudbjValue = value;
            }
        }

        private float xmudbkValue;

        [JsonProperty]
        public float xmudbk
        {
            get
            {
                return xmudbkValue;
            }
            protected set
            {
                xmudbkValue = value;
            }
        }

        private int xmudblValue;

        [JsonProperty]
        public int xmudbl
        {
            get
            {
                return xmudblValue;
            }
            protected set
            {
                xmudblValue = value;
            }
        }

        private float xmudbmValue;

        [JsonProperty]
        public float xmudbm
        {
            get
            {
                return xmudbmValue;
            }
            protected set
            {
                xmudbmValue = value;
            }
        }

        private float xmudbnValue;

        [JsonProperty]
        public float xmudbn
        {
            get
            {
                return xmudbnValue;
            }
            protected set
            {
                xmudbnValue = value;
            }
        }

        private float xmudboValue;

        [JsonProperty]
        public float xmudbo
        {
            get
            {
                return xmudboValue;
            }
            protected set
            {
                xmudboValue = value;
            }
        }

        private float xmudbpValue;

        [JsonProperty]
        public float xmudbp
        {
            get
            {
                return xmudbpValue;
            }
            protected set
            {
                xmudbpValue = value;
            }
        }

        private float xmudbqValue;

        [JsonProperty]
        public float xmudbq
        {
            get
            {
                return xmudbqValue;
            }
            protected set
            {
                xmudbqValue = value;
            }
        }

        private float xmudbrValue;

        [JsonProperty]
        public float xmudbr
        {
            get
            {
                return xmudbrValue;
            }
            protected set
            {
                xmudbrValue = value;
            }
        }

        private float xmudbsValue;

        [JsonProperty]
        public float xmudbs
        {
            get
            {
                return xmudbsValue;
            }
            protected set
            {
                xmudbsValue = value;
            }
        }

        private string xmudbtValue;

        [JsonProperty]
        public string xmudbt
        {
            get
            {
                return xmudbtValue;
            }
            protected set
            {
                xmudbtValue = value;
            }
        }

        private string xmudbuValue;

        [JsonProperty]
        public string xmudbu
        {
            get
            {
                return xmudbuValue;
            }
            protected set
            {
                xmudbuValue = value;
            }
        }

        /// <summary>
        /// Raw bytes kept out of JSON; xmudbc carries them as text.
        /// </summary>
        private byte[] xmudbvValue;

        public byte[] xmudbv
        {
            get
            {
                return xmudbvValue;
            }
            protected set
            {
                xmudbvValue = value;
            }
        }

        [JsonProperty]
        public string xmudbc
        {
            get
            {
                if (xmudbv == null)
                {
                    return null;
                }
                else
                {
                    return Convert.ToBase64String(xmudbv);
                }
            }
            set
            {
                if (value == null)
                {
                    xmudbv = null;
                }
                else
                {
                    byte[] bytes = Convert.FromBase64String(value);
                    xmudbv = bytes;
                }
            }
        }

        private string xmudbwValue;

        [JsonProperty]
        public string xmudbw
        {
            get
            {
                return xmudbwValue;
            }
            protected set
            {
                xmudbwValue = value;
            }
        }

        private string xmudbxValue;

        [JsonProperty]
        public string xmudbx
        {
            get
            {
                return xmudbxValue;
            }
            protected set
            {
                xmudbxValue = value;
            }
        }

        private string xmudbyValue;

        [JsonProperty]
        public string xmudby
        {
            get
            {
                return xmudbyValue;
            }
            protected set
            {
                xmudbyValue = value;
            }
        }

        private string xmudbzValue;

        [JsonProperty]
        public string xmudbz
        {
            get
            {
                return xmudbzValue;
            }
            protected set
            {
                xmudbzValue = value;
            }
        }

        private string xmudcaValue;

        [JsonProperty]
        public string xmudca
        {
            get
            {
                return xmudcaValue;
            }
            protected set
            {
                xmudcaValue = value;
            }
        }

        /// <summary>
        /// Starts as an empty list, so hashing and the xmudbd getter see no children unless a
        /// constructor or setter replaces it.
        /// </summary>
        private IReadOnlyList<vjrtwb> xmudcbValue = new List<vjrtwb>();

        public IReadOnlyList<vjrtwb> xmudcb
        {
            get
            {
                return xmudcbValue;
            }
            protected set
            {
                xmudcbValue = value;
            }
        }

        /// <summary>
        /// Serialized view of xmudcb: each read builds a new List, so adding to the returned list
        /// does not change xmudcb. Cast throws InvalidCastException if any element is not a vjrtvy.
        /// The setter stores the given list as xmudcb, which List of vjrtvy allows through
        /// interface covariance.
        /// </summary>
        [JsonProperty]
        public List<vjrtvy> xmudbd
        {
            get
            {
                var list = xmudcb;
                if (list == null) return null;
                return list.Cast<vjrtvy>().ToList();
            }
            protected set
            {
                xmudcb = value;
            }
        }

        /// <summary>
        /// Starts as an empty list for the same reason as xmudcb.
        /// </summary>
        private IReadOnlyList<vjrtvz> xmudccValue = new List<vjrtvz>();

        public IReadOnlyList<vjrtvz> xmudcc
        {
            get
            {
                return xmudccValue;
            }
            protected set
            {
                xmudccValue = value;
            }
        }

        /// <summary>
        /// Serialized view of xmudcc that works like xmudbd: each read returns a new list copy of
        /// the references, and an element that is not a vjrtvx makes Cast throw.
        /// </summary>
        [JsonProperty]
        public List<vjrtvx> xmudbe
        {
            get
            {
                var list = xmudcc;
                if (list == null) return null;
                return list.Cast<vjrtvx>().ToList();
            }
            protected set
            {
                xmudcc = value;
            }
        }

        private int xmudcdValue;

        [JsonProperty]
        public int xmudcd
        {
            get
            {
                return xmudcdValue;
            }
            protected set
            {
                xmudcdValue = value;
            }
        }

        private int xmudceValue;

        [JsonProperty]
        public int xmudce
        {
            get
            {
                return xmudceValue;
            }
            protected set
            {
                xmudceValue = value;
            }
        }

        /// <summary>
        /// The setter keeps the given array itself, so a caller that changes it later changes this
        /// object too.
        /// </summary>
        private int[] xmudcfValue;

        [JsonProperty]
        public int[] xmudcf
        {
            get
            {
                return xmudcfValue;
            }
            protected set
            {
                xmudcfValue = value;
            }
        }

        private int xmudcgValue;

        [JsonProperty]
        public int xmudcg
        {
            get
            {
                return xmudcgValue;
            }
            protected set
            {
                xmudcgValue = value;
            }
        }

        private bool xmudchValue;

        [JsonProperty]
        public bool xmudch
        {
            get
            {
                return xmudchValue;
            }
            protected set
            {
                xmudchValue = value;
            }
        }

        private uint xmudciValue;

        [JsonProperty]
        public uint xmudci
        {
            get
            {
                return xmudciValue;
            }
            protected set
            {
                xmudciValue = value;
            }
        }

        private string xmudcjValue;

        [JsonProperty]
        public string xmudcj
        {
            get
            {
                return xmudcjValue;
            }
            protected set
            {
                xmudcjValue = value;
            }
        }

        private string xmudckValue;

        [JsonProperty]
        public string xmudck
        {
            get
            {
                return xmudckValue;
            }
            protected set
            {
                xmudckValue = value;
            }
        }

        private string xmudclValue;

        [JsonProperty]
        public string xmudcl
        {
            get
            {
                return xmudclValue;
            }
            protected set
            {
                xmudclValue = value;
            }
        }

        private string xmudcmValue;

        [JsonProperty]
        public string xmudcm
        {
            get
            {
                return xmudcmValue;
            }
            protected set
            {
                xmudcmValue = value;
            }
        }

        private string xmudcnValue;

        [JsonProperty]
        public string xmudcn
        {
            get
            {
                return xmudcnValue;
            }
            protected set
            {
                xmudcnValue = value;
            }
        }

        private string xmudcoValue;

        [JsonProperty]
        public string xmudco
        {
            get
            {
                return xmudcoValue;
            }
            protected set
            {
                xmudcoValue = value;
            }
        }

        private int xmudcpValue;

        [JsonProperty]
        public int xmudcp
        {
            get
            {
                return xmudcpValue;
            }
            protected set
            {
                xmudcpValue = value;
            }
        }

        private int xmudcqValue;

        [JsonProperty]
        public int xmudcq
        {
            get
            {
                return xmudcqValue;
            }
            protected set
            {
                xmudcqValue = value;
            }
        }

        /// <summary>
        /// The hash reads ObjNum, xmudbi, xmudbm to xmudbp, xmudce, xmudbl, xmudcd, xmudcp, xmudcg,
        /// eight strings, and every item and child; FontSize, FontData, Type and the other members
        /// are not read, so objects differing only there hash alike. Since the members are mutable,
        /// changing one of the read members while the object sits in a hash-based collection leaves
        /// it under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            // Float members are cast to int, which truncates toward zero: with xmudbo 10.5, xmudbn
            // 2, xmudbm 4 and xmudbp 1 the bracket is 7.5 and adds 7. ObjNum above int.MaxValue
            // turns negative on the cast, and the sums wrap instead of throwing in the default
            // unchecked context.
            int hash = (int)ObjNum + (int)xmudbi + (int)(xmudbo + xmudbn - xmudbm - xmudbp);
            hash = hash + xmudce;
            hash = hash - xmudbl;
            hash = hash - xmudcd;
            hash = hash + xmudcp;
            hash = hash - xmudcg;
            // Each string is hashed by vjrtym.soosgm, and a null string falls back to a value from
            // vjruap.xybvfi, so null and non-null strings change the hash in different ways.
            hash = hash ^ (Name == null ? vjruap.xybvfi(1) : vjrtym.soosgm(Name));
            hash = hash ^ (xmudcj == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudcj));
            hash = hash ^ (xmudca == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudca));
            hash = hash ^ (xmudco == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudco));
            hash = hash ^ (xmudcn == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudcn));
            hash = hash ^ (xmudbz == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudbz));
            hash = hash ^ (xmudbx == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudbx));
            hash = hash ^ (xmudbt == null ? vjruap.xybvfi(1) : vjrtym.soosgm(xmudbt));
            // XOR makes the result independent of item order, and two items with the same hash
            // cancel out: two equal item hashes h give h ^ h = 0.
            if (xmudcc != null)
            {
                foreach (var itemHash in xmudcc.Select(item => item.GetHashCode()))
                    hash = hash ^ itemHash;
            }
            if(xmudcb != null)
            {
                // Children are folded in the same way; a child that is a vjrtvy calls this method
                // again, so the hash covers the whole child tree.
                foreach(var childHash in xmudcb?.Select(child => child.GetHashCode()))
                    hash = hash ^ childHash;
            }
            return hash;
        }
    }
}
