/*
 * Describes output options for the format whose code comes from iodiil.agynah(2809), passed to the
 * iodhet base, and yphayx turns each option that is set into a named iodhff entry; options left
 * unset produce no entry.
 */
#define TRACE
#pragma warning disable
using System.Collections.Generic;
using ImageMagick;
using pd = ImageMagick.MagickFormat;
using Hocr = IronOcr.Extensions.iodgwc;
namespace IronOcr.Extensions;

sealed class iodhdz : iodhet
{
        public iodhdz() : base((pd)iodiil.agynah(2809)) { }

        public iodhne jjapfl { get; set; }

        public bool? jjapfm { get; set; }

        public string jjapfn { get; set; }

        public bool? jjapfo { get; set; }

        public bool? jjapfp { get; set; }

        public override IEnumerable<iodhff> yphayx
        {
            get
            {
                if (this.jjapfl != null)
                    yield return gnqoxr("Size", this.jjapfl);

                // TextLayer is emitted only when the flag is true, so null and false are both
                // omitted, unlike EmbedImageLayer and HtmlLinksSupport, which are emitted whenever
                // they are non-null, including an explicit false.
                if (this.jjapfm == true)
                    yield return gnqoxn("TextLayer", this.jjapfm.Value);

                if (this.jjapfn != null)
                    yield return new Hocr("Author", this.jjapfn);

                if (this.jjapfo != null)
                    yield return gnqoxn("EmbedImageLayer", this.jjapfo.Value);

                if (this.jjapfp != null)
                    yield return gnqoxn("HtmlLinksSupport", this.jjapfp.Value);
            }
        }
    }
