/*
 * Declares an abstract step: each concrete subclass must implement Process for an ioddte input.
 */
using IronOcr.Languages;

namespace IronOcr.Extensions
{
    internal abstract class ProcessingStep : ioddwj
    {
        public abstract void Process(ioddte input);
        public ioddwu Convert(ioddtf input)
        {
            return null;
        }
    }
}
