/*
 * Maps string keys to newly built objects: exact filter names to droplet filters, file-type
 * strings to a PDF or multi-file reader, and any string to a writer or output that wraps it.
 * Filter and reader keys that match nothing fall through to virtual hooks that return null here,
 * so a subclass can add types without repeating the built-in checks.
 */
using IronOcr.Langs;



namespace IronOcr.Extensions
{
    internal class DefaultFilterTypeMatcher : IFileNameMatcher, IFilterTypeMatcher, IReaderTypeMatcher
    {
        
        public virtual IFileFilter CreateFilter(string filterType)
        {
            // Comparisons are exact and case-sensitive, so a null or unknown name reaches
            // CreateCustomFilter.
            if (filterType == "grayScaleDropletFilter")
            {
                return new GrayScaleDroplet();
            }
            if (filterType == "deNoisedDropletFilter")
            {
                return new DeNoisedDroplet();
            }
            if (filterType == "deSkewedDropletFilter")
            {
                return new DeSkewedDroplet();
            }
            if (filterType == "invertColorDropletFilter")
            {
                return new InvertColorDroplet();
            }
            if (filterType == "sharpenDropletFilter")
            {
                return new SharpenDroplet();
            }
            return CreateCustomFilter(filterType);
        }

        
        public virtual IFileReader CreateReader(string fileType)
        {
            // The pdf check runs first, so a type passing both checks gets a PdfReader.
            if (OcrInput.AssetNameContainsInputType(fileType, "pdf"))
            {
                return new PdfReader();
            }
            else if (OcrInput.AssetNameContainsInputType(fileType, "image-multiple"))
            {
                return new MultiFileReader();
            }

            return CreateCustomReader(fileType);
        }

        
        public virtual FileWriter CreateWriter(string fileType)
        {
            // Every type string goes straight to the constructor without any matching.
            return new FileWriter(fileType);
        }

        
        public virtual FileOutput CreateOutput(string fileType)
        {
            return new FileOutput(fileType);
        }

        
        public virtual IFileFilter CreateCustomFilter(string filterType)
        {
            // Unless this is overridden, CreateFilter returns null for unknown names.
            return null;
        }

        
        public virtual IFileReader CreateCustomReader(string fileType)
        {
            return null;
        }
    }
}
