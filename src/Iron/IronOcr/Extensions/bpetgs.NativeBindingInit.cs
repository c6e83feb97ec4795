/*
 * Calls bpetgh.rrvxqf once, the first time the nested bmiovu class is used.
 */
using System;

namespace IronOcr.Extensions;

internal sealed partial class bpetgs : IDisposable, bpettw<byte>, bpetts, IEquatable<bpettw<byte>>, IComparable<bpettw<byte>>, bpetgp
{
    [System.Security.SuppressUnmanagedCodeSecurity]
    private static partial class ksplhn
    {
        public static partial class bmiovu
        {
            /// <summary>
            /// The runtime runs this static constructor once, before any static member of bmiovu is
            /// first accessed.
            /// </summary>
            static bmiovu()
            {
                bpetgh.rrvxqf();
            }
        }
    }
}
