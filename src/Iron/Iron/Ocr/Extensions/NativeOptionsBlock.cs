/*
 * Declares a flat value block of unsigned and signed integers, floats and twenty count-and-pointer
 * pairs. Structs are laid out sequentially by default, so the order these fields are declared in
 * is their order in memory.
 */
namespace Iron.Ocr.Extensions
{
    internal struct NativeOptionsBlock
    {
        internal uint UIntValue1;
        internal uint UIntValue2;
        /// <summary>
        /// Array fields come in pairs, each ArrayCountN declared directly before its ArrayPointerN.
        /// </summary>
        internal int ArrayCount1;
        internal nint ArrayPointer1;
        internal int ArrayCount2;
        internal nint ArrayPointer2;
        internal int ArrayCount3;
        internal nint ArrayPointer3;
        internal int ArrayCount4;
        internal nint ArrayPointer4;
        internal int ArrayCount5;
        internal nint ArrayPointer5;
        internal int ArrayCount6;
        internal nint ArrayPointer6;
        /// <summary>
        /// Plain int values sit between pointer pairs, so inserting or moving any field shifts the
        /// offset of every field after it.
        /// </summary>
        internal int IntValue1;
        internal int IntValue2;
        internal int ArrayCount7;
        internal nint ArrayPointer7;
        internal int IntValue3;
        internal int IntValue4;
        internal int IntValue5;
        internal int IntValue6;
        internal float FloatValue1;
        internal float FloatValue2;
        internal float FloatValue3;
        /// <summary>
        /// IntValue7 sits between FloatValue3 and FloatValue4, so the float fields are not one
        /// contiguous run.
        /// </summary>
        internal int IntValue7;
        internal float FloatValue4;
        internal float FloatValue5;
        internal float FloatValue6;
        internal float FloatValue7;
        internal float FloatValue8;
        internal float FloatValue9;
        internal float FloatValue10;
        internal int ArrayCount8;
        internal nint ArrayPointer8;
        internal int ArrayCount9;
        internal nint ArrayPointer9;
        internal int ArrayCount10;
        internal nint ArrayPointer10;
        internal int ArrayCount11;
        internal nint ArrayPointer11;
        internal int ArrayCount12;
        internal nint ArrayPointer12;
        internal int ArrayCount13;
        internal nint ArrayPointer13;
        internal int ArrayCount14;
        internal nint ArrayPointer14;
        internal int ArrayCount15;
        internal nint ArrayPointer15;
        internal int ArrayCount16;
        internal nint ArrayPointer16;
        internal int ArrayCount17;
        internal nint ArrayPointer17;
        internal int ArrayCount18;
        internal nint ArrayPointer18;
        internal int ArrayCount19;
        internal nint ArrayPointer19;
        internal int IntValue8;
        internal int IntValue9;
        internal int ArrayCount20;
        internal nint ArrayPointer20;
        internal int IntValue10;
        internal int IntValue11;
        internal int IntValue12;

        /// <summary>
        /// Runs on new NativeOptionsBlock() and gives the same state as
        /// default(NativeOptionsBlock), so both ways of creating the block agree.
        /// </summary>
        public NativeOptionsBlock()
        {
            // All counts, values and pointers start at zero.
            this = default;
        }
    }
}
