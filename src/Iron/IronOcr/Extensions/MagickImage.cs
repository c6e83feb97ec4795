/*
 * Wraps one native image handle and exposes its animation, color, chromaticity, encoding and
 * file-name properties through managed getters and setters. Every native call goes through one of
 * two native method tables, X64 or X86, chosen on each call by Runtime.Is64Bit. Counts and enums
 * are passed across the boundary as pointer-sized unsigned integers, colors and chromaticity
 * points as temporary native instances, and strings as native pointers. The static constructor
 * prepares the native environment before first use. The handle comes either from native creation
 * with settings or from a pointer handed in by the caller, and Dispose frees it through the same
 * bitness-selected table.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed partial class MagickImage : IMagickImage<byte>, IMagickImage, IDisposable, IEquatable<IMagickImage<byte>>, IComparable<IMagickImage<byte>>, INativeInstance
    {
        private static partial class NativeMethods
        {
            public static partial class X86
            {
                /// <summary>
                /// The static constructor runs before the first use of any member of the X86 table,
                /// so the native library is loaded before a 32-bit entry point is called.
                /// </summary>
                static X86()
                {
                    // Loading here, rather than in each caller, means no X86 call path has to
                    // remember to load the library first.
                    NativeLibraryLoader.Load();
                }
            }
        }

        private sealed partial class NativeMagickImage : NativeInstance
        {
            /// <summary>
            /// Runs once before the first instance is built or any static member is touched, so
            /// NativeEnvironment.Initialize has completed before any native call made by this
            /// wrapper.
            /// </summary>
            static NativeMagickImage()
            {
                NativeEnvironment.Initialize();
            }

            /// <summary>
            /// Frees the native handle through the table that matches the process bitness, the same
            /// test every other member uses, so the free call goes to the same table that made the
            /// handle.
            /// </summary>
            protected override void Dispose(IntPtr instance)
            {
                if (Runtime.Is64Bit)
                    NativeMethods.X64.MagickImage_Dispose(instance);
                else
                    NativeMethods.X86.MagickImage_Dispose(instance);
            }

            /// <summary>
            /// Creates a new native image from the given settings and stores the returned handle in
            /// Instance.
            /// </summary>
            public NativeMagickImage(IMagickSettings<byte> settings)
            {
                // The settings are turned into a temporary native instance that lives only for
                // this using block and is released once the create call and its checks are done.
                using (INativeInstance settingsNative = MagickSettings.CreateInstance(settings))
                {
                    // Starts at zero so that, if the native call does not set it, CheckException
                    // sees no error.
                    IntPtr exception = IntPtr.Zero;
                    if (Runtime.Is64Bit)
                        Instance = NativeMethods.X64.MagickImage_Create(settingsNative.Instance, out exception);
                    else
                        Instance = NativeMethods.X86.MagickImage_Create(settingsNative.Instance, out exception);
                    // Checks the error pointer reported by the create call before the zero-handle
                    // test below, and passes the new handle along with it.
                    CheckException(exception, Instance);

                    // Covers the case where creation reported no error but still returned a null
                    // handle: the constructor throws, so no wrapper is left holding a zero
                    // Instance.
                    if (Instance == IntPtr.Zero)
                        throw new InvalidOperationException();
                }
            }

            /// <summary>
            /// Takes ownership of a handle that already exists, with no native call and no check,
            /// so a zero pointer is stored as it is.
            /// </summary>
            public NativeMagickImage(IntPtr instance)
            {
                Instance = instance;
            }

            /// <summary>
            /// Reports a fixed type name to the base class through this override.
            /// </summary>
            protected override string TypeName
            {
                get
                {
                    return "IronOcr_Int";
                }
            }

            /// <summary>
            /// Each unsigned integer property below uses the same round trip. The getter narrows
            /// the pointer-sized native result to uint and then reinterprets it as int. The setter
            /// widens the int to ulong before making a UIntPtr. For example, a delay of 100 is sent
            /// as UIntPtr 100 and read back as 100.
            /// </summary>
            public int AnimationDelay
            {
                get
                {
                    // Declared here without a value because exactly one branch below assigns it.
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_AnimationDelay_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_AnimationDelay_Get(Instance);
                    // In the default unchecked context, a native value above int.MaxValue wraps to
                    // a negative number in the uint-to-int step. For example, 4294967295 comes
                    // back as -1.
                    return (int)(uint)result;
                }
                set
                {
                    // The AnimationDelay setter makes no check on the range of the value before it
                    // is sent to the native side.
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_AnimationDelay_Set(Instance, (UIntPtr)(ulong)value);
                    else
                        NativeMethods.X86.MagickImage_AnimationDelay_Set(Instance, (UIntPtr)(ulong)value);
                }
            }

            public int AnimationIterations
            {
                get
                {
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_AnimationIterations_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_AnimationIterations_Get(Instance);
                    return (int)(uint)result;
                }
                set
                {
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_AnimationIterations_Set(Instance, (UIntPtr)(ulong)value);
                    else
                        NativeMethods.X86.MagickImage_AnimationIterations_Set(Instance, (UIntPtr)(ulong)value);
                }
            }

            public int AnimationTicksPerSecond
            {
                get
                {
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_AnimationTicksPerSecond_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_AnimationTicksPerSecond_Get(Instance);
                    return (int)(uint)result;
                }
                set
                {
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_AnimationTicksPerSecond_Set(Instance, (UIntPtr)(ulong)value);
                    else
                        NativeMethods.X86.MagickImage_AnimationTicksPerSecond_Set(Instance, (UIntPtr)(ulong)value);
                }
            }

            /// <summary>
            /// The getter wraps the native color pointer with MagickColor.CreateInstance. The
            /// setter builds a temporary native color that is released right after the set call.
            /// </summary>
            public IMagickColor<byte> BackgroundColor
            {
                get
                {
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_BackgroundColor_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_BackgroundColor_Get(Instance);
                    // The native pointer is converted here, so callers get a managed color rather
                    // than a raw pointer.
                    return MagickColor.CreateInstance(result);
                }
                set
                {
                    // The native color exists only for the length of the set call. The using block
                    // releases it when the call returns, including when the value is null and
                    // CreateNativeInstance still returns an instance.
                    using (INativeInstance valueNative = MagickColor.CreateNativeInstance(value))
                    {
                        if (Runtime.Is64Bit)
                            NativeMethods.X64.MagickImage_BackgroundColor_Set(Instance, valueNative.Instance);
                        else
                            NativeMethods.X86.MagickImage_BackgroundColor_Set(Instance, valueNative.Instance);
                    }
                }
            }

            /// <summary>
            /// Read-only. BaseHeight and BaseWidth have getters only and use the same uint-to-int
            /// narrowing as the animation properties.
            /// </summary>
            public int BaseHeight
            {
                get
                {
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_BaseHeight_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_BaseHeight_Get(Instance);
                    return (int)(uint)result;
                }
            }

            public int BaseWidth
            {
                get
                {
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_BaseWidth_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_BaseWidth_Get(Instance);
                    return (int)(uint)result;
                }
            }

            /// <summary>
            /// A boolean is passed to and from the native side directly, with no conversion and no
            /// error check.
            /// </summary>
            public bool BlackPointCompensation
            {
                get
                {
                    bool result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_BlackPointCompensation_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_BlackPointCompensation_Get(Instance);
                    return result;
                }
                set
                {
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_BlackPointCompensation_Set(Instance, value);
                    else
                        NativeMethods.X86.MagickImage_BlackPointCompensation_Set(Instance, value);
                }
            }

            public IMagickColor<byte> BorderColor
            {
                get
                {
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_BorderColor_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_BorderColor_Get(Instance);
                    return MagickColor.CreateInstance(result);
                }
                set
                {
                    using (INativeInstance valueNative = MagickColor.CreateNativeInstance(value))
                    {
                        if (Runtime.Is64Bit)
                            NativeMethods.X64.MagickImage_BorderColor_Set(Instance, valueNative.Instance);
                        else
                            NativeMethods.X86.MagickImage_BorderColor_Set(Instance, valueNative.Instance);
                    }
                }
            }

            /// <summary>
            /// Unlike the plain getters above, this call reports native errors through an out
            /// pointer, which is checked before the result is used.
            /// </summary>
            public MagickGeometry BoundingBox
            {
                get
                {
                    IntPtr exception = IntPtr.Zero;
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_BoundingBox_Get(Instance, out exception);
                    else
                        result = NativeMethods.X86.MagickImage_BoundingBox_Get(Instance, out exception);
                    // Raising the native error first means MagickGeometry.CreateInstance is never
                    // given the result of a failed call.
                    CheckException(exception);
                    return MagickGeometry.CreateInstance(result);
                }
            }

            /// <summary>
            /// Read-only count of the image's channels, narrowed from the native size in the same
            /// way as the other counts.
            /// </summary>
            public int ChannelCount
            {
                get
                {
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ChannelCount_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_ChannelCount_Get(Instance);
                    return (int)(uint)result;
                }
            }

            /// <summary>
            /// The four chromaticity properties (blue, green, red and white) share one pattern. The
            /// getter wraps the returned pointer with PrimaryInfo.CreateInstance, and the setter
            /// passes a temporary native PrimaryInfo that is released after the call.
            /// </summary>
            public PrimaryInfo ChromaBlue
            {
                get
                {
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ChromaBlue_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_ChromaBlue_Get(Instance);
                    return PrimaryInfo.CreateInstance(result);
                }
                set
                {
                    // The temporary native point is released by the using block as soon as the set
                    // call returns.
                    using (INativeInstance valueNative = PrimaryInfo.CreateNativeInstance(value))
                    {
                        if (Runtime.Is64Bit)
                            NativeMethods.X64.MagickImage_ChromaBlue_Set(Instance, valueNative.Instance);
                        else
                            NativeMethods.X86.MagickImage_ChromaBlue_Set(Instance, valueNative.Instance);
                    }
                }
            }

            public PrimaryInfo ChromaGreen
            {
                get
                {
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ChromaGreen_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_ChromaGreen_Get(Instance);
                    return PrimaryInfo.CreateInstance(result);
                }
                set
                {
                    using (INativeInstance valueNative = PrimaryInfo.CreateNativeInstance(value))
                    {
                        if (Runtime.Is64Bit)
                            NativeMethods.X64.MagickImage_ChromaGreen_Set(Instance, valueNative.Instance);
                        else
                            NativeMethods.X86.MagickImage_ChromaGreen_Set(Instance, valueNative.Instance);
                    }
                }
            }

            public PrimaryInfo ChromaRed
            {
                get
                {
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ChromaRed_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_ChromaRed_Get(Instance);
                    return PrimaryInfo.CreateInstance(result);
                }
                set
                {
                    using (INativeInstance valueNative = PrimaryInfo.CreateNativeInstance(value))
                    {
                        if (Runtime.Is64Bit)
                            NativeMethods.X64.MagickImage_ChromaRed_Set(Instance, valueNative.Instance);
                        else
                            NativeMethods.X86.MagickImage_ChromaRed_Set(Instance, valueNative.Instance);
                    }
                }
            }

            public PrimaryInfo ChromaWhite
            {
                get
                {
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ChromaWhite_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_ChromaWhite_Get(Instance);
                    return PrimaryInfo.CreateInstance(result);
                }
                set
                {
                    using (INativeInstance valueNative = PrimaryInfo.CreateNativeInstance(value))
                    {
                        if (Runtime.Is64Bit)
                            NativeMethods.X64.MagickImage_ChromaWhite_Set(Instance, valueNative.Instance);
                        else
                            NativeMethods.X86.MagickImage_ChromaWhite_Set(Instance, valueNative.Instance);
                    }
                }
            }

            /// <summary>
            /// Both directions check for native errors. The enum value is sent as its int value
            /// widened through ulong, and the result is converted back through uint and int to the
            /// enum.
            /// </summary>
            public ClassType ClassType
            {
                get
                {
                    IntPtr exception = IntPtr.Zero;
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ClassType_Get(Instance, out exception);
                    else
                        result = NativeMethods.X86.MagickImage_ClassType_Get(Instance, out exception);
                    CheckException(exception);
                    // The cast to the enum does not check the number, so a native value with no
                    // named member still comes back as that numeric enum value.
                    return (ClassType)(int)(uint)result;
                }
                set
                {
                    IntPtr exception = IntPtr.Zero;
                    // The enum is cast to int first because it cannot be converted straight to
                    // ulong. A member with value 2, for example, is sent as UIntPtr 2.
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_ClassType_Set(Instance, (UIntPtr)(ulong)(int)value, out exception);
                    else
                        NativeMethods.X86.MagickImage_ClassType_Set(Instance, (UIntPtr)(ulong)(int)value, out exception);
                    CheckException(exception);
                }
            }

            /// <summary>
            /// A double goes to and from the native side with no conversion. The getter and the
            /// setter each raise any error reported through the out pointer.
            /// </summary>
            public double ColorFuzz
            {
                get
                {
                    IntPtr exception = IntPtr.Zero;
                    double result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ColorFuzz_Get(Instance, out exception);
                    else
                        result = NativeMethods.X86.MagickImage_ColorFuzz_Get(Instance, out exception);
                    CheckException(exception);
                    return result;
                }
                set
                {
                    IntPtr exception = IntPtr.Zero;
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_ColorFuzz_Set(Instance, value, out exception);
                    else
                        NativeMethods.X86.MagickImage_ColorFuzz_Set(Instance, value, out exception);
                    CheckException(exception);
                }
            }

            /// <summary>
            /// Unlike the other counts, this property uses the signed IntPtr in both directions, so
            /// the value is carried as a signed number rather than going through uint.
            /// </summary>
            public int ColormapSize
            {
                get
                {
                    IntPtr exception = IntPtr.Zero;
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ColormapSize_Get(Instance, out exception);
                    else
                        result = NativeMethods.X86.MagickImage_ColormapSize_Get(Instance, out exception);
                    CheckException(exception);
                    // Converts the signed native pointer-sized result straight to int, with no
                    // unsigned step.
                    return (int)result;
                }
                set
                {
                    IntPtr exception = IntPtr.Zero;
                    // The int is widened to a signed IntPtr, so a negative count reaches the
                    // native side as a negative value instead of being reinterpreted as unsigned.
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_ColormapSize_Set(Instance, (IntPtr)value, out exception);
                    else
                        NativeMethods.X86.MagickImage_ColormapSize_Set(Instance, (IntPtr)value, out exception);
                    CheckException(exception);
                }
            }

            /// <summary>
            /// Uses the same enum round trip as ClassType, with a native error check after both the
            /// get and the set.
            /// </summary>
            public ColorSpace ColorSpace
            {
                get
                {
                    IntPtr exception = IntPtr.Zero;
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ColorSpace_Get(Instance, out exception);
                    else
                        result = NativeMethods.X86.MagickImage_ColorSpace_Get(Instance, out exception);
                    CheckException(exception);
                    return (ColorSpace)(int)(uint)result;
                }
                set
                {
                    IntPtr exception = IntPtr.Zero;
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_ColorSpace_Set(Instance, (UIntPtr)(ulong)(int)value, out exception);
                    else
                        NativeMethods.X86.MagickImage_ColorSpace_Set(Instance, (UIntPtr)(ulong)(int)value, out exception);
                    CheckException(exception);
                }
            }

            /// <summary>
            /// Uses the same enum round trip and error checks as ColorSpace and ClassType.
            /// </summary>
            public ColorType ColorType
            {
                get
                {
                    IntPtr exception = IntPtr.Zero;
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_ColorType_Get(Instance, out exception);
                    else
                        result = NativeMethods.X86.MagickImage_ColorType_Get(Instance, out exception);
                    CheckException(exception);
                    return (ColorType)(int)(uint)result;
                }
                set
                {
                    IntPtr exception = IntPtr.Zero;
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_ColorType_Set(Instance, (UIntPtr)(ulong)(int)value, out exception);
                    else
                        NativeMethods.X86.MagickImage_ColorType_Set(Instance, (UIntPtr)(ulong)(int)value, out exception);
                    CheckException(exception);
                }
            }

            /// <summary>
            /// An enum property with no error check: the value goes through int and ulong to
            /// UIntPtr, and comes back through uint and int.
            /// </summary>
            public CompositeOperator Compose
            {
                get
                {
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_Compose_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_Compose_Get(Instance);
                    return (CompositeOperator)(int)(uint)result;
                }
                set
                {
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_Compose_Set(Instance, (UIntPtr)(ulong)(int)value);
                    else
                        NativeMethods.X86.MagickImage_Compose_Set(Instance, (UIntPtr)(ulong)(int)value);
                }
            }

            /// <summary>
            /// Uses the same unchecked enum conversion as Compose, with no native error reporting
            /// in either direction.
            /// </summary>
            public CompressionMethod Compression
            {
                get
                {
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_Compression_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_Compression_Get(Instance);
                    return (CompressionMethod)(int)(uint)result;
                }
                set
                {
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_Compression_Set(Instance, (UIntPtr)(ulong)(int)value);
                    else
                        NativeMethods.X86.MagickImage_Compression_Set(Instance, (UIntPtr)(ulong)(int)value);
                }
            }

            /// <summary>
            /// Carried as an unsigned pointer-sized count in the same way as the animation
            /// properties. The setter does not check the range of the depth.
            /// </summary>
            public int Depth
            {
                get
                {
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_Depth_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_Depth_Get(Instance);
                    return (int)(uint)result;
                }
                set
                {
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_Depth_Set(Instance, (UIntPtr)(ulong)value);
                    else
                        NativeMethods.X86.MagickImage_Depth_Set(Instance, (UIntPtr)(ulong)value);
                }
            }

            /// <summary>
            /// Uses the same enum round trip with no error check as Compose and Compression.
            /// </summary>
            public Endian Endian
            {
                get
                {
                    UIntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_Endian_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_Endian_Get(Instance);
                    return (Endian)(int)(uint)result;
                }
                set
                {
                    if (Runtime.Is64Bit)
                        NativeMethods.X64.MagickImage_Endian_Set(Instance, (UIntPtr)(ulong)(int)value);
                    else
                        NativeMethods.X86.MagickImage_Endian_Set(Instance, (UIntPtr)(ulong)(int)value);
                }
            }

            /// <summary>
            /// Read-only. The native result is a string pointer, which Utf8Marshaler.CreateInstance
            /// turns into a managed string.
            /// </summary>
            public string EncodingGeometry
            {
                get
                {
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_EncodingGeometry_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_EncodingGeometry_Get(Instance);
                    return Utf8Marshaler.CreateInstance(result);
                }
            }

            /// <summary>
            /// The getter converts the native string pointer with Utf8Marshaler. The setter sends a
            /// native copy of the string.
            /// </summary>
            public string FileName
            {
                get
                {
                    IntPtr result;
                    if (Runtime.Is64Bit)
                        result = NativeMethods.X64.MagickImage_FileName_Get(Instance);
                    else
                        result = NativeMethods.X86.MagickImage_FileName_Get(Instance);
                    return Utf8Marshaler.CreateInstance(result);
                }
                set
                {
                    // The native copy of the name lives only for the set call and is released by
                    // the using block afterwards.
                    using (INativeInstance valueNative = Utf8Marshaler.CreateNativeInstance(value))
                    {
                        if (Runtime.Is64Bit)
                            NativeMethods.X64.MagickImage_FileName_Set(Instance, valueNative.Instance);
                        else
                            NativeMethods.X86.MagickImage_FileName_Set(Instance, valueNative.Instance);
                    }
                }
            }
        }
    }
}
