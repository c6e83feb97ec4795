using System;
using System.Collections.Generic;
using System.IO;
using IronOcr.Exceptions;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// The Ocr configuration used when setting up the Tesseract engine.
    /// </summary>
    internal sealed class tlpztx : ICloneable
    {
        private string _tessDataFolder;
        public bool juqkct;
        public TesseractVersion juqkcu;
        protected internal string juqkcv;
        protected internal string juqkcw;
        public tlpzts juqkcx;
        public TesseractEngineMode juqkcy;
        public bool juqkcz;
        public Dictionary<string, object> juqkda;

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// The path to the root level Tessdata directory where language data files are found.  E.g "<code>C:\MyApp\tessdata</code>".  NOT the path of the language directory, e.g "<code>C:\MyApp\tessdata\eng</code>".
        /// </summary>
        internal string imtsgz
        {
            get => _tessDataFolder == null ? Path.Combine(tlpztq.hbqjht, @"TessData\") : _tessDataFolder;

            set
            {
                if (Directory.Exists(value) == false || new DirectoryInfo(value).GetFiles("*.traineddata").Length == 0)
                {
                    var ex = new IronOcrProductException("Tessdata directory does not exist or does not contain language files. Path: " + value);
                    tlpztr.oldnyp(ex, false);
                    tlpzuf.gxgbqq(ex);
                    throw ex;
                }
                _tessDataFolder = value;
            }
        }

        /// <summary>
        /// A set of <see cref="string"/> characters that should not be read.  This applies to all pages when searching for words or characters.
        /// </summary>
        public string imtsha
        {
            get => juqkcv;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    juqkcv = "";
                    if (juqkda.ContainsKey(C._Blacklist))
                    {
                        juqkda.Remove(C._Blacklist);
                    }

                    return;
                }

                juqkcv = value;
                juqkda[C._Blacklist] = value;
            }
        }


        /// <summary>
        /// A list of <see cref="string"/> characters that are explicitly the only characters Tesseract will interpret.  Any other characters that appear in a page, are ignored.
        /// </summary>
        public string imtshb
        {
            get => juqkcw;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    juqkcw = "";
                    if (juqkda.ContainsKey(C._Whitelist))
                    {
                        juqkda.Remove(C._Whitelist);
                    }

                    return;
                }

                juqkcw = value;
                juqkda[C._Whitelist] = value;
            }
        }

        public bool gjtdgf(string value)
        {
            using (var engine = tlpztw.kqndyo.Create(new tlpztw(this)))
            {
                return engine.cnpvwo(value);
            }
        }
        
        internal static tlpztx gjtdgf() => new tlpztx
        {
            juqkcx = tlpzts.aqgteh
            , juqkcy = TesseractEngineMode.TesseractOnly
            , juqkda = qpo()
            , juqkcz = false
            , juqkcu = IronOcr.TesseractVersion.Tesseract5
        };

        internal static Dictionary<string, object> qpo()
        {
            return NativeLibraryLoader.RuntimeInformation.IsOSPlatform(NativeLibraryLoader.OSPlatform.Linux)

                ? new Dictionary<string, object>
                {
                    { C._TesseditCharWhitelist, 1 },
                    { C._TesseditCharBlacklist, 0 }
                }

                : new Dictionary<string, object>
                {
                    { C._PreserveInterwordSpaces, (int)TesseractEngineMode.LstmOnly },
                    { C._PagesegMode, (int)IronOcr.TesseractVersion.Tesseract5 },
                    { C._TesseditCharBlacklist, 1 }
                };
        }

        public tlpztx()
        {
            juqkct = true;

            juqkcu = IronOcr.TesseractVersion.Tesseract5;

            juqkcv = "";
            juqkcw = "";

            juqkcx = tlpzts.aqgteh;

            juqkcy = TesseractEngineMode.LstmOnly;

            juqkda = new Dictionary<string, object>();

        }
    }
}
