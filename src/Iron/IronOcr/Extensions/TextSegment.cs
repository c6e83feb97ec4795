using IronOcr.Resources;
using IronOcr.Languages;
using IronOcr.Exports.Model;
using IronOcr.Bindings.Tesseract;
using IronOcr.Bindings.Leptonica;
using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Values are set only by the constructor, since every setter is private, so a segment does not
    /// change after creation.
    /// </summary>
    internal sealed class TextSegment
    {
        // Fields
        private int index;
        private int line;
        private int start;
        private int length;
        private int end;

        // Properties
        public int Index { get => index; private set => index = value; }
        public int Line { get => line; private set => line = value; }
        public int Start { get => start; private set => start = value; }
        public int Length { get => length; private set => length = value; }
        public int End { get => end; private set => end = value; }

        // Constructor
        public TextSegment(int index, int start, int length, int line)
        {
            // Callers pass arguments as index, start, length, line, with line last, unlike the
            // order of the properties.
            Index = index;
            Length = length;
            Line = line;
            Start = start;
            // End is computed once from start and length; for example, start 5 and length 3 give
            // End 8, one past the last covered offset.
            End = length + start;
        }
    }
}
