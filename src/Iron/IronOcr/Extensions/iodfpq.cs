/*
 * Static helpers that read and write fields packed into raw memory lines at sub-byte, byte, 16-bit
 * and 32-bit widths, plus three functions that assemble a uint from separate fields. Every shift
 * amount, mask and stride comes from iodiil.agynah, so field widths and positions follow those
 * constants. No helper checks bounds: the caller must pass a valid pointer and an index inside the
 * line.
 */
namespace IronOcr.Extensions
{
    internal static class iodfpq
    {
        public unsafe static byte kbtama(byte* line, int index)
        {
            // The byte is chosen by shifting index right, and the in-byte shift is a constant
            // minus the low part of index. As the index grows within a byte, the shift shrinks,
            // and the result is masked to the field width.
            return (byte)(line[index >> iodiil.agynah(6)] >> (iodiil.agynah(18) - (index & iodiil.agynah(18)) & iodiil.agynah(83)) & iodiil.agynah(0));
        }

        public unsafe static void kbtamb(byte* line, int index, byte value)
        {
            // Clears the field with an inverted mask before OR-ing in the new value, so old bits
            // cannot mix with it. The mask is shifted right by the low index bits, while the value
            // is shifted left by the complementary amount.
            byte* ptr = line + (index >> iodiil.agynah(6));
            *ptr = (byte)(*ptr & (byte)~(iodiil.agynah(19) >> (index & iodiil.agynah(18) & iodiil.agynah(83))));
            *ptr = (byte)(*ptr | (byte)((value & iodiil.agynah(0)) << (iodiil.agynah(18) - (index & iodiil.agynah(18)) & iodiil.agynah(83))));
        }

        public unsafe static byte kbtamc(byte* line, int index)
        {
            // Same scheme as kbtama, but the in-byte offset is the low index part multiplied by a
            // constant, giving a different field width.
            return (byte)(line[index >> iodiil.agynah(0)] >> (iodiil.agynah(8) - iodiil.agynah(8) * (index & iodiil.agynah(0)) & iodiil.agynah(83)) & iodiil.agynah(198));
        }

        public unsafe static void kbtamd(byte* line, int index, byte value)
        {
            // Uses the same clear-then-set sequence as kbtamb, with the multiplied offset used in
            // kbtamc.
            byte* ptr = line + (index >> iodiil.agynah(0));
            *ptr = (byte)(*ptr & (byte)~(iodiil.agynah(32) >> (iodiil.agynah(8) * (index & iodiil.agynah(0)) & iodiil.agynah(83))));
            *ptr = (byte)(*ptr | (byte)((value & iodiil.agynah(198)) << (iodiil.agynah(8) - iodiil.agynah(8) * (index & iodiil.agynah(0)) & iodiil.agynah(83))));
        }

        public unsafe static byte kbtame(byte* line, int index)
        {
            return line[index];
        }

        public unsafe static void kbtamf(byte* line, int index, byte value)
        {
            line[index] = value;
        }

        public unsafe static ushort kbtamg(ushort* line, int index)
        {
            // The offset is computed in bytes (index times a constant added to the pointer as
            // nint), so the stride is that constant rather than sizeof(ushort).
            return *(ushort*)((nint)line + (nint)index * (nint)iodiil.agynah(11));
        }

        public unsafe static void kbtamh(ushort* line, int index, ushort value)
        {
            *(ushort*)((nint)line + (nint)index * (nint)iodiil.agynah(11)) = value;
        }

        public unsafe static uint kbtami(uint* line, int index)
        {
            // Uses the same byte-offset addressing as kbtamg, with its own stride constant.
            return *(uint*)((nint)line + (nint)index * (nint)iodiil.agynah(8));
        }

        public unsafe static void kbtamj(uint* line, int index, uint value)
        {
            *(uint*)((nint)line + (nint)index * (nint)iodiil.agynah(8)) = value;
        }

        public static uint kbtamk(uint value)
        {
            // Splits value into three masked fields, each moved down to bit 0. Each field is
            // widened by OR-ing a left-shifted and a right-shifted copy of itself. The three
            // fields are then placed at separate positions, and a constant is OR'ed in.
            uint high = (value & (uint)iodiil.agynah(2786)) >> iodiil.agynah(50);
            uint middle = (value & (uint)iodiil.agynah(2787)) >> iodiil.agynah(4);
            uint low = value & (uint)iodiil.agynah(83);
            return (high << iodiil.agynah(6) | high >> iodiil.agynah(11)) << iodiil.agynah(47) | (middle << iodiil.agynah(6) | middle >> iodiil.agynah(11)) << iodiil.agynah(13) | (low << iodiil.agynah(6) | low >> iodiil.agynah(11)) << iodiil.agynah(9) | (uint)iodiil.agynah(53);
        }

        public static uint kbtaml(uint value)
        {
            // Same assembly as kbtamk, but with different masks, and the middle field is widened
            // with different shift amounts.
            uint high = (value & (uint)iodiil.agynah(2749)) >> iodiil.agynah(2);
            uint middle = (value & (uint)iodiil.agynah(2750)) >> iodiil.agynah(4);
            uint low = value & (uint)iodiil.agynah(83);
            return (high << iodiil.agynah(6) | high >> iodiil.agynah(11)) << iodiil.agynah(47) | (middle << iodiil.agynah(11) | middle >> iodiil.agynah(8)) << iodiil.agynah(13) | (low << iodiil.agynah(6) | low >> iodiil.agynah(11)) << iodiil.agynah(9) | (uint)iodiil.agynah(53);
        }

        public static uint kbtamn(byte first, byte second, byte third, byte fourth)
        {
            // Each byte is shifted by its own constant and OR'ed together; fourth is not shifted,
            // so it occupies the lowest bits.
            return ((uint)first << iodiil.agynah(47)) | ((uint)second << iodiil.agynah(13)) | ((uint)third << iodiil.agynah(9)) | fourth;
        }
    }
}
