using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Single-precision floating-point implementation of System.Windows.Media.Media3D.Size3D.
    /// </summary>
    internal sealed partial class Size3DF
    {
        /// <summary>
        /// Positions 0, 1, 2 follow the order width, height, depth.
        /// </summary>
        public const short WidthIndex = 0;
        public const short HeightIndex = 1;
        public const short DepthIndex = 2;

        /// <summary>
        /// The width field of this Size3D structure. This field supports the Size3D structure.
        /// </summary>
        public float Width;

        /// <summary>
        /// The height field of this Size3D structure. This field supports the Size3D structure.
        /// </summary>
        public float Height;

        /// <summary>
        /// The depth field of this Size3D structure. This field supports the Size3D structure.
        /// </summary>
        public float Depth;

        /// <summary>
        /// Fields stay zero here and skip the constructor's clamping.
        /// </summary>
        public Size3DF() { }

        /// <summary>
        /// Initializes a new instance of Size3D.
        /// </summary>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="depth">depth</param>
        public Size3DF(float width, float height, float depth)
        {
            // Each value is pinned between two bounds from ugszaq.ydkboo; if the lower bound
            // exceeds the upper, the lower one wins. Width takes its bounds from other indices
            // than height and depth. A NaN argument passes through unclamped.
            Width = Math.Max(ugszaq.ydkboo(4), Math.Min(ugszaq.ydkboo(3), width));
            Height = Math.Max(ugszaq.ydkboo(15), Math.Min(ugszaq.ydkboo(16), height));
            Depth = Math.Max(ugszaq.ydkboo(15), Math.Min(ugszaq.ydkboo(16), depth));
        }

        /// <summary>
        /// Contains an explicit conversion.
        /// </summary>
        public static Size3DF FromSize3D(ugsxdk size)
        {
            Size3DF result = new Size3DF();
            wacjcg(size, result);
            return result;
        }

        /// <summary>
        /// Contains an explicit conversion.
        /// </summary>
        public ugsxdk ToSize3D()
        {
            ugsxdk result = new ugsxdk();
            wacjci(this, result);
            return result;
        }
    } // Size3D
} // namespace IronOcr.Extensions
