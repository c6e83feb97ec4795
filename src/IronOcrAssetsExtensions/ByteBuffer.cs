/*
 * Ties native library setup to the byte buffer's native methods through a nested class whose
 * static constructor runs that setup.
 */
using System;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class ByteBuffer : IDisposable, IBuffer<byte>, IBufferBase, IEquatable<IBuffer<byte>>, IComparable<IBuffer<byte>>, INativeResource
    {
        private static partial class NativeMethods
        {
            public static partial class Initializer
            {
                /// <summary>
                /// The runtime runs this at most once, before Initializer is first used.
                /// </summary>
                static Initializer()
                {
                    NativeLibrary.Initialize();
                }
            }
        }
    }

}
