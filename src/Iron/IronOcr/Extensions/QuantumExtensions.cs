/*
 * Two image operations follow one pattern: Load keeps the image from an ImageSource, then Execute
 * builds a filter over it, applies it, and returns the output paired with the filter. Execute uses
 * only what Load stored, so Load must come first.
 */
namespace IronOcr.Extensions
{
    internal sealed class QuantumColorExtension : IImageOperation
    {
        private ImageData _source;

        public void Load(ImageSource source)
        {
            _source = source.Image;
        }

        public OperationResult Execute()
        {
            QuantumColorFilter filter = new QuantumColorFilter(_source);
            return new OperationResult(filter.Apply(), filter);
        }
    }
    internal sealed class BinarizeExtension : IImageOperation
    {
        private ImageData _source;

        public void Load(ImageSource source)
        {
            _source = source.Image;
        }

        public OperationResult Execute()
        {
            // Each Execute call builds a new filter over the stored image.
            Binarize bin = new Binarize(_source);
            return new OperationResult(bin.Apply(), bin);
        }
    }
}
