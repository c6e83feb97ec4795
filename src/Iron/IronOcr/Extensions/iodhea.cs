/*
 * Holds three string settings with no logic of its own, for the same format code
 * iodiil.agynah(2809) that is passed to the iodheu base; nothing here checks or combines the
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ImageMagick;
using IronOcr.Extensions;
using pd = ImageMagick.MagickFormat;
using dd = System.Collections.Generic.KeyValuePair<string, string>;
using dn = System.Collections.Generic.Dictionary<string, string>;
using zr = System.Linq.Enumerable;
using stl = System.Func<char, bool>;
using dm = System.Text.StringBuilder;

namespace IronOcr.Extensions
{
    sealed class iodhea : iodheu
    {
        public iodhea() : base((pd)iodiil.agynah(2809)) { }

        public string hglule { get; set; }

        public string hglulf { get; set; }

        public string hglulg { get; set; }
    }
}
