/*
 * Holds one optional ugsxww setting for a ugsxxa subclass, whose constructor gets a format code
 * from ugszaq.ydkbom(12). When the option is set, ysforu yields one entry from the inherited
 * generic vqfrai<ugsxww>, given a key returned by ugszat.ydkbow and the value; when it is null,
 * the sequence is empty.
 */
using ImageMagick;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;

namespace IronOcr.Extensions
{
    internal sealed class ugsxwx : ugsxxa
    {
        public ugsxwx() : base((ImageMagick.MagickFormat)ugszaq.ydkbom(12))
        {
        }

        private ugsxww? option;

        public ugsxww? xxnxhu
        {
            get
            {
                return this.option;
            }
            set
            {
                this.option = value;
            }
        }

        public override IEnumerable<ugsxxn> ysforu
        {
            get
            {
                // The check runs on each enumeration, so an option set after one read of ysforu
                // appears in the next one.
                if (this.xxnxhu.HasValue)
                {
                    yield return this.vqfrai<ugsxww>(ugszat.ydkbow("", 63208), this.xxnxhu.Value);
                }
            }
        }
    }
}
