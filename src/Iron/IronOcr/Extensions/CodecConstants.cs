/*
 * Groups named integer constants and one static read-only integer array for other code to read;
 * the class itself has no methods or behaviour.
 */
namespace IronOcr.Extensions
{
	internal sealed class CodecConstants
    {
		public const int BufferSize = 100000;
        public const int MaxMatch = 258;
        public const int BitLength = 23;
        public const int None = 0;
        public const int One = 1;
        public const int DefaultLevel = 6;
        public const int Threshold = 50;
        public const int Step = 4;
        public const int TableSize = 18002;
        public const int Count = 20;
        public static readonly int[] Table;
	}
}
