/*
 * Holds an input byte array, an output array sized from the input size, an index and a ugswyp
 * object configured with the given level and handed references to both arrays.
 */
namespace IronOcr.Extensions
{
    internal sealed class ugswyb
    {
        public ugswyb(int size, ugswyf level, ugswyg strategy, int index)
        {
            this.lhdabx = new byte[size];
            int compressedSize = size + (size / ugszaq.ydkbom(59) + ugszaq.ydkbom(0)) * ugszaq.ydkbom(6) * ugszaq.ydkbom(3);
            this.lhdaby = new byte[compressedSize];
            this.lhdaca = index;
            this.lhdace = new ugswyp();
            this.lhdace.xksrxz(level, ugszaq.ydkbom(2) != 0);
            // Both arrays are shared by reference, not copied.
            this.lhdace.srfmty = this.lhdabx;
            this.lhdace.srfmuc = this.lhdaby;
        }

        public byte[] lhdabx;

        public byte[] lhdaby;

        public int lhdabz;

        public int lhdaca;

        public int lhdacb;

        public int lhdacc;

        public int lhdacd;

        public ugswyp lhdace;
    }
}
