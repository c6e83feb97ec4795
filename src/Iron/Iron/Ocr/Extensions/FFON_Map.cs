/*
 * Turns a native font-map record into the matching FFON_MAP_Data subclass: ItemFromPtr copies the
 * structure out of unmanaged memory and passes it to ItemFromInner, which picks the subclass from
 * the record's flags.
 */
using System;
using System.Runtime.InteropServices;

using FPDF_DOCUMENT = System.IntPtr;
using FPDF_SIMPLE_FFON_MAP = System.IntPtr;

namespace Iron.Ocr.Extensions
{
    internal class FFON_Map
    {
        public static FFON_MAP_Data ItemFromPtr(IntPtr ptr)
        {
            // PtrToStructure copies the bytes into a managed FFON_MAP, so the fields read later do
            // not come from ptr.
            var inner = Marshal.PtrToStructure<FFON_MAP>(ptr);
            return ItemFromInner(inner);
        }

        public static FFON_MAP_Data ItemFromInner(FFON_MAP ptr)
        {
            FFON_MAP_Data result;
            var fontType = (FontTypeSupported)ptr.m_flags;
            // The flags value minus the constant selects the case: 0 gives TTF, 1 CidFont, 2
            // Type1.
            switch ((int)fontType - NumericConstants.Get(1))
            {
                case 0:
                    result = new FFON_MAP_TTF(ptr);
                    break;
                case 1:
                    result = new FFON_MAP_CidFont(ptr);
                    break;
                case 2:
                    result = new FFON_MAP_Type1(ptr);
                    break;
                // Any other flags value throws rather than returning null.
                default:
                    throw new NotSupportedException();
            }
            return result;
        }
    }
}
