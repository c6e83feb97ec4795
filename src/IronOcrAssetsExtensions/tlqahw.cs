/*
 * Holds two doubles and a tlqajr<byte> source, all of which can be set freely after construction.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlqahw : tlqars<byte>
    {
        private double firstValue;
        private double secondValue;
        private tlqajr<byte> source;
        public tlqahw
            ( double first, double second, tlqajr<byte> source)
        {
            // The source is passed to tlqaia.ghalei with a path label before anything is stored.
            // Assigning fdlvoy later goes straight to the field without this call.
            tlqaia.ghalei( "IronOcr.Internal/Extensions/Regression/OcrRegressionConfig.cs", source);
            fdlvow = first;
            fdlvox = second;
            fdlvoy = source;
        }
        public double fdlvow
        {
            get
            {
                return firstValue;
            }
            set
            {
                firstValue = value;
            }
        }
        public double fdlvox
        {
            get
            {
                return secondValue;
            }
            set
            {
                secondValue = value;
            }
        }
        public tlqajr<byte> fdlvoy
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }
    }
}
