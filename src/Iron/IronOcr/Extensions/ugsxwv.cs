/*
 * Holds one optional double setting on top of the ugsxwz base, whose constructor gets a format
 * code from ugszaq.ydkbom(52). When the amount is set, ysforu yields one entry made by the
 * inherited vqfrad from a key returned by ugszat.ydkbow and the value; when it is null, the
 * sequence is empty.
 */
using ImageMagick;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;

namespace IronOcr.Extensions
{
    internal sealed class ugsxwv : ugsxwz
    {
        public ugsxwv() : base((ImageMagick.MagickFormat)ugszaq.ydkbom(52))
        {
        }

        private double? amount;

        public double? qsktqw
        {
            get
            {
                return this.amount;
            }
            set
            {
                this.amount = value;
            }
        }

        public override IEnumerable<ugsxxn> ysforu
        {
            get
            {
                // The check runs on each enumeration, so later changes to qsktqw apply.
                if (this.qsktqw.HasValue)
                {
                    yield return this.vqfrad(ugszat.ydkbow("", 60873), this.qsktqw.Value);
                }
            }
        }
    }
}
