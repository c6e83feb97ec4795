/*
 * Collects options for the format from iodiil.agynah(2531) and exposes them through yphayx as
 * named iodhff entries in a fixed order; each nullable option is emitted only when it has a value,
 * and each boolean only when it is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ImageMagick;
using p = System.Object;
using zr = System.Linq.Enumerable;
using pd = ImageMagick.MagickFormat;
using IronOcr.Extensions;

namespace IronOcr.Extensions;

sealed class iodhec : iodhet
{
        public iodhec() : base((pd)iodiil.agynah(2531)) { }

        public long? kxfkdx { get; set; }

        public long? kxfkdy { get; set; }

        public bool kxfkdz { get; set; }

        public bool kxfkea { get; set; }

        public iodheb? kxfkeb { get; set; }

        public bool kxfkec { get; set; }

        public override IEnumerable<iodhff> yphayx
        {
            get
            {
                if (this.kxfkdx != null)
                    yield return gnqoxq("Quality", this.kxfkdx.Value);

                if (this.kxfkdy != null)
                    yield return gnqoxq("Compression", this.kxfkdy.Value);

                // OmitGrayScale is yielded before Interlace even though the properties are
                // declared in the opposite order, so consumers see it in that order.
                if (this.kxfkea)
                    yield return gnqoxn("OmitGrayScale", this.kxfkea);

                if (this.kxfkdz)
                    yield return gnqoxn("Interlace", this.kxfkdz);

                if (this.kxfkeb != null)
                {
                    // The enum value is turned into text by iodhct.lasiac; if the result is null
                    // or empty, no Encoding entry is produced.
                    var encoding = iodhct.lasiac<iodheb>(this.kxfkeb.Value);
                    if (!string.IsNullOrEmpty(encoding))
                        yield return new iodgwc("Encoding", encoding);
                }

                if (this.kxfkec)
                    yield return gnqoxn("OcrIfHasBarcode", this.kxfkec);
            }
        }
    }
