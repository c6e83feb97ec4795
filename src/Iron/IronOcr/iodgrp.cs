/*
 * Forwards color setting to the iodgqq in gagyqe together with the entry's wxywix value, and
 * caches the entry's wxywiy as the result of ysfyeu.
 */
namespace IronOcr
{
    namespace Extensions
    {
        internal sealed class iodgrp : iodgny
        {
            internal iodgrp(iodgqq colorSpace, iodgqq.ovbeei entry)
                : base(colorSpace)
            {
                gagyqw = entry;
                gagyqt = entry.wxywiy;
            }

            internal override void jjygby(iodgnp color)
            {
                ((iodgqq)(object)gagyqe).eccgxa(color,
                  gagyqw.wxywix);
            }

            internal override iodgnl ysfyeu { get { return gagyqt; } }

            internal iodgnl gagyqt;

            public override void jjygcm(
              iodgno space, float first, float second, float third, float fourth)
            {
                ((iodgqq)(object)gagyqe).eccgxa(new iodgnp(
                  gagyqe, first, second, third, fourth, space),
                  gagyqw.wxywix);
            }

            /// <summary>
            /// Returns a fresh wrapper sharing this one's color space and entry.
            /// </summary>
            public override iodgny ysfyet
            { get { return new iodgrp((iodgqq)(object)gagyqe, gagyqw); } }

            internal iodgqq.ovbeei gagyqw;
        }
    }
}
