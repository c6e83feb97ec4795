/*
 * Holds one optional boolean setting on top of the ugsxwz base, whose constructor gets a format
 * code from ugszaq.ydkbom(124). When the setting has a value, ysforu yields a single entry built
 * by the inherited vqfrac from a key returned by ugszat.ydkbow and that value; when it is null,
 * the sequence is empty.
 */
using ImageMagick;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;

namespace IronOcr.Extensions
{
    internal sealed class ugsxwt : ugsxwz
    {
        public ugsxwt() : base((ImageMagick.MagickFormat)ugszaq.ydkbom(124))
        {
        }

        private bool? enabled;

        public bool? meksxj
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        public override IEnumerable<ugsxxn> ysforu
        {
            get
            {
                // The check runs lazily on each enumeration, so a change to meksxj between two
                // reads of ysforu shows in the next one.
                if (this.meksxj.HasValue)
                {
                    yield return this.vqfrac(ugszat.ydkbow("", 59429), this.meksxj.Value);
                }
            }
        }
    }
}
