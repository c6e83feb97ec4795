/*
 * Defines three byte constants, First, Second and Third, holding consecutive values 0, 1 and 2.
 */
namespace IronOcr.Extensions
{
    internal sealed class MatConstants
    {
        public const byte First = 0;
        public const byte Second = 1;
        public const byte Third = 2;
    }
}
