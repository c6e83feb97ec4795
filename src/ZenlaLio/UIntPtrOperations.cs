namespace ZenlaLio
{
    using System;
    
    // The Landaria Engine expects many parameters of type "size", defined as unsigned data types in C.  This
    // maps to uint on a 32-bit host, and ulong on a 64-bit host.  To supply a wrapper library that works around
    // this in .NET, meaning, does not throw exceptions, several helper functions are needed.
    //
    // This file contains helper functions that allow parameter passing of these size (UIntPtr) types
    // correctly, along with .NET compatibility work.

    internal class UIntPtrOperations
    {
        /// <summary>
        /// Returns the largest value a native size can hold on this process: 4 bytes gives
        /// uint.MaxValue, 8 bytes gives ulong.MaxValue.
        /// </summary>
        public static UInt64 GetMaxValueForUIntPtr()
        {
            if (UIntPtr.Size == 4)
            {
                return uint.MaxValue;
            }
            else if (UIntPtr.Size == 8)
            {
                return ulong.MaxValue;
            }
            else
            {
                Console.Error.WriteLine("ERROR:  Architecture size (" + (UIntPtr.Size * 8) + " bits) not supported at this time.  Please report this to Landaria.");

                throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INTERNAL_ERROR, "ERROR:  Architecture size (" + (UIntPtr.Size * 8) + " bits) not supported at this time.  Please report this to Landaria.");
            }
        }
        public static UIntPtr GetMaxValueOfUIntPtr()
        {
            return new UIntPtr(GetMaxValueForUIntPtr());
        }

        // This function converts from a uint to a UIntPtr.
        public static UIntPtr uintToUIntPtr(uint value)
        {
            // If System.UIntPtr is a 64-bit value, and
            // the value passed in is UINT_MAX.
            if (UIntPtr.Size == 8 && value == uint.MaxValue)
            {
                // On 64-bit hosts uint.MaxValue is widened to ulong.MaxValue, so a 32-bit "all
                // ones" sentinel keeps meaning the native maximum instead of becoming 4294967295.
                return new UIntPtr(ulong.MaxValue);
            }

            return new UIntPtr(value);

        }

        public static bool IsInRangeForLandariaBufferSize(long val)
        {
            if (val < 0)
            {
                return false;
            }

            // The comparison is strict, so the maximum value itself is rejected as a buffer size.
            return ((ulong) val < GetMaxValueForUIntPtr());
        }

        public static void VerifySizeFitsDotNetArray(UInt64 size)
        {
            // size is unsigned, so this branch never throws; only the Int32.MaxValue limit
            // applies.
            if (size < 0)
            {
                throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INTERNAL_ERROR, "Buffer/array sizes cannot be negative (" + size + " bytes)");
            }
            else if (size > Int32.MaxValue)
            {
                throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INTERNAL_ERROR, "Result data too large for .NET array size (" + size + " bytes)");
            }
        }

        public static void VerifySizeFitsDotNetArray(UIntPtr size)
        {
            VerifySizeFitsDotNetArray(size.ToUInt64());
        }

        /// <summary>
        /// Throws rather than truncating when a 64-bit native size is above uint.MaxValue, so a
        /// uint property never returns a wrapped value.
        /// </summary>
        public static void VerifyValueFitsinUint(UIntPtr value)
        {
            // If System.UIntPtr is a 32-bit value, then there's no way
            // this can be > 32-bits

            if (UIntPtr.Size == 8)
            {
                UInt64 uintValue = value.ToUInt64();
                if (uintValue > uint.MaxValue)
                {
                    throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INTERNAL_ERROR, "Value '" + uintValue + "' is too large to fit in a uint variable.");
                }
            }
        }
    }
}
