/*
 * Keeps an ordered list of colors in which each color's position is its color number, seeded with
 * black at 0 and white at 1.
 */
using System.Collections;
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed class RtfColorList : iodgid, iodgib, iodgia, iodggd
    {
        private static readonly byte[] TableTag = iodgfk.bdjutg(iodiio.agynar("", 58411));

        private readonly ArrayList colorList = new ArrayList();

        public RtfColorList(iodgkv document)
            : base(document)
        {
            colorList.Add(new RtfColor(document, 0, 0, 0, 0));
            colorList.Add(new RtfColor(document, 255, 255, 255, 1));
        }

        /// <summary>
        /// Scans every entry and compares components, keeping the index of the last match. With
        /// only the seeds, (10, 20, 30) is appended and gets 2, and a later equal color also gets
        /// 2.
        /// </summary>
        public int GetColorNumber(RtfColor color)
        {
            int result = -1;
            int index = 0;
            while (index < colorList.Count)
            {
                if (colorList[index].Equals(color))
                {
                    result = index;
                }
                index += 1;
            }
            if (result == -1)
            {
                result = colorList.Count;
                colorList.Add(color);
            }
            return result;
        }

        public override void xrmycy(Stream output)
        {
        }
    }
}
