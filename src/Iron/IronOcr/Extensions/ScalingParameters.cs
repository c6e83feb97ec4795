/*
 * Turns scaling settings into ImageMagick-style geometry strings and options on top of
 * ModifiedImageInformation. The copying constructor writes the pixel overrides as options, derives
 * SizeGeometry from Rotate and DPI, and then derives the scale fields from ScaledWidth and
 * ScaledHeight.
 */
using System;
using System.Globalization;
using ImageMagick;

namespace IronOcr.Extensions
{
    internal sealed partial class ScalingParameters : ModifiedImageInformation, IScalingParameters<byte>, IReadParameters<byte>
    {
        public ScalingParameters()
        {
            
        }

        public ScalingParameters(ScalingOptions scalingOptions)
        {
            InitializeFromScalingOptions(scalingOptions);
        }

        internal ScalingParameters(IScalingParameters<byte> scalingParameters)
        {
            // The three steps that follow read the copied ScalingOptions, Rotate, DPI and scaled
            // sizes, so they must run after Copy.
            Copy(scalingParameters);
            ApplyPixelOverrides();
            CalculateSize();
            FinalizeInitializeOriginal();
        }

      
        internal ScalingParameters(ModifiedImageInformation parameters)
        {
            // Copies only; no geometry is recomputed here.
            Copy(parameters);
        }

        public ScalingOptions ScalingOptions { get; set; }

        public int? ScaledWidth { get; set; }

        public int? ScaledHeight { get; set; }

        public ImageGeometry Ratio
        {
            get => AreaGeometry;
            set => AreaGeometry = value;
        }

        public int? DPI { get; set; }

        public bool IsPreserveAspectRatio
        {
            get => PreserveAspectRatio;
            set => PreserveAspectRatio = value;
        }

        public int? Rotate { get; set; }

        internal void InitializeOriginal()
        {
            // With no width this leaves ScaleGeometry null, ScaleIndex 0 and ScaleCount 1.
            ScaledHeight = 1;
            FinalizeInitializeOriginal();
        }

        static string GetFullPixelName(ModifiedPixelDescriptor pixel)
        {
            // An Unknown format yields the bare name; any other format prefixes the converted
            // Infer and a colon.
            if (pixel.Infer == MagickFormat.Unknown)
            {
                return pixel.Name;
            }

            return pixel.Infer.Convert() + @":" + pixel.Name;
        }

        /// <summary>
        /// Both sizes null, or no width with height 1, gives null. A width with height null or 1
        /// gives the width alone, e.g. "120". Otherwise the second number is width plus height, so
        /// 100 and 50 give "100x150", and height 5 with no width gives "0x5".
        /// </summary>
        string CalculateScaleGeometry()
        {
            if (ScaledHeight == null && ScaledWidth == null)
            {
                return null;
            }

            if (ScaledWidth == null && ScaledHeight == 1)
            {
                return null;
            }

            if (ScaledWidth != null && (ScaledHeight == null || ScaledHeight == 1))
            {
                return Convert.ToInt32(ScaledWidth).ToString(CultureInfo.InvariantCulture);
            }

            var scaledWidth = ScaledWidth.GetValueOrDefault();

            return string.Format(CultureInfo.InvariantCulture, @"{0}x{1}", scaledWidth, scaledWidth + ScaledHeight.Value);
        }

        void ApplyPixelOverrides()
        {
            if (ScalingOptions == null)
            {
                return;
            }

            foreach (var pixel in ScalingOptions.Pixels)
            {
                SetOption(GetFullPixelName(pixel), pixel.Value);
            }
        }

        void CalculateSize()
        {
            // Rotate 640 with DPI 480 gives "640x480", Rotate alone "640x", DPI alone "x480"; with
            // neither, SizeGeometry keeps its earlier value.
            if (Rotate != null && DPI != null)
            {
                SizeGeometry = Rotate + @"x" + DPI;
                return;
            }

            if (Rotate != null)
            {
                SizeGeometry = Rotate + @"x";
                return;
            }

            if (DPI != null)
            {
                SizeGeometry = @"x" + DPI;
            }
        }

        void FinalizeInitializeOriginal()
        {
            if (ScaledWidth == null && ScaledHeight == null)
            {
                return;
            }

            ScaleGeometry = CalculateScaleGeometry();
            // A missing width gives index 0, and a missing height gives a count of 1.
            ScaleIndex = ScaledWidth.GetValueOrDefault();
            ScaleCount = ScaledHeight ?? 1;
        }
    }
}
