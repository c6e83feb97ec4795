/*
 * Copies option objects into a native resource, translates native resources into handles, views or
 * managed sources, rescales fraction values, bundles the byte-element helpers and reads bytes from
 * unmanaged memory. Each ApplyTo casts the target to ISettingsTarget and calls SetValue once for
 * every option that is present, pairing a key from Strings.Get with the value as text. Absent
 * options are skipped, so they never write a key. The NativeResourceExtensions methods accept only
 * one concrete resource kind each and throw NotSupportedException for any other. NativeBytes
 * copies either a zero-terminated run of bytes or a given count.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace IronOcr.Assets.Extensions
{
    internal static class GeneralOptionsExtensions
    {
        internal static void ApplyTo(this GeneralOptions options, INativeResource<byte> target)
        {
            // Each nullable option is written only when HasValue is true, using its parameterless
            // ToString(). A null target passes the cast but makes SetValue throw
            // NullReferenceException once any option is present; a target that does not implement
            // ISettingsTarget throws InvalidCastException.
            if (options.ValueA.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 62111),
                            options.ValueA.Value.ToString());
            }

            if (options.ValueB.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 63106),
                            options.ValueB.Value.ToString());
            }

            if (options.ValueC.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 62742),
                            options.ValueC.Value.ToString());
            }

            if (options.ValueD.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 59290),
                            options.ValueD.Value.ToString());
            }

            if (options.ValueE.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 59839),
                            options.ValueE.Value.ToString());
            }

            if (options.ValueF.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 63026),
                            options.ValueF.Value.ToString());
            }

            // A true flag writes a fixed value string from Strings.Get; a false flag writes
            // nothing at all rather than an "off" value.
            if (options.FlagEnabled)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 58137),
                            Strings.Get("", 58581));
            }

            if (options.ValueG.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 61747),
                            options.ValueG.Value.ToString());
            }

            if (options.ValueH.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 61300),
                            options.ValueH.Value.ToString());
            }
        }
    }
}

namespace IronOcr.Assets.Extensions
{
    internal static class FlagOptionsExtensions
    {
        internal static void ApplyTo(this FlagOptions options, INativeResource<byte> target)
        {
            // Only a true IsEnabled writes the key, and its value is a fixed string rather than
            // the flag's own text.
            if (options.IsEnabled)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 61130),
                            Strings.Get("", 61676));
            }
        }
    }
}

namespace IronOcr.Assets.Extensions
{
    internal static class NumericOptionsExtensions
    {
        public static void ApplyTo(this NumericOptions options, INativeResource<byte> target)
        {
            // InvariantCulture keeps the decimal separator fixed, so the written text does not
            // depend on the thread's culture settings.
            if (options.Amount.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 60893),
                            options.Amount.Value.ToString(CultureInfo.InvariantCulture));
            }

            // Extra is a reference checked only for null; its text comes from whatever ToString()
            // its type provides.
            if (options.Extra != null)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 61020),
                            options.Extra.ToString());
            }
        }
    }
}

namespace IronOcr.Assets.Extensions
{
    internal static class TextOptionsExtensions
    {
        public static void ApplyTo(this TextOptions options, INativeResource<byte> target)
        {
            // IsNullOrEmpty skips both null and "", so an empty text never reaches the target.
            if (!(String.IsNullOrEmpty(options.Text)))
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 61809), options.Text);
            }
        }
    }
}

namespace IronOcr.Assets.Extensions
{
    internal static class NativeResourceExtensions
    {
        /// <summary>
        /// A null resource yields IntPtr.Zero instead of throwing; only a HandleResource has a
        /// handle, and every other kind throws NotSupportedException.
        /// </summary>
        internal static IntPtr GetHandle(this INativeResource<byte> resource)
        {
            if (resource == null)
            {
                return IntPtr.Zero;
            }

            HandleResource handleResource = resource as HandleResource;
            if (handleResource != null)
            {
                return handleResource.Handle;
            }

            throw new NotSupportedException();
        }

        internal static ManagedResource GetManagedResource(this INativeResource<byte> resource)
        {
            // Unlike GetHandle, a null resource does not return a default here: its source becomes
            // null, the "as" cast fails and NotSupportedException is thrown.
            ManagedResource managedResource =
                (object)(resource != null ? resource.Source : null) as ManagedResource;
            if (managedResource != null)
            {
                return managedResource;
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// A null resource gives a null view; only a PointerResource can produce a view, through
        /// PointerResource.CreateView.
        /// </summary>
        internal static ResourceView GetView(this INativeResource<byte> resource)
        {
            if (resource == null)
            {
                return null;
            }

            PointerResource pointerResource = resource as PointerResource;
            if (pointerResource != null)
            {
                return PointerResource.CreateView(pointerResource);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// A null resource also ends in NotSupportedException because the "as" cast yields null;
        /// other is passed on unchecked.
        /// </summary>
        internal static void CopyFrom(this INativeResource<byte> resource, INativeResource<byte> other)
        {
            PointerResource pointerResource = resource as PointerResource;
            if (pointerResource != null)
            {
                pointerResource.CopyFrom(other);
                return;
            }

            throw new NotSupportedException();
        }
    }
}

namespace IronOcr.Assets.Extensions
{
    internal static class FractionOptionsExtensions
    {
        public static void ApplyTo(this FractionOptions options, INativeResource<byte> target)
        {
            // Fraction is formatted through the nullable itself, which gives the same text as its
            // Value once HasValue is true.
            if (options.Fraction.HasValue)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 62235),
                            options.Fraction.ToString());
            }

            if (options.Extra != null)
            {
                ((ISettingsTarget)target).SetValue(Strings.Get("", 57861),
                            options.Extra.ToString());
            }
        }
    }
}

namespace IronOcr.Assets.Extensions
{
    internal static class HandleResourceExtensions
    {
        /// <summary>
        /// Gives callers that hold a possibly null HandleResource a zero pointer instead of a
        /// NullReferenceException.
        /// </summary>
        internal static IntPtr GetHandleOrZero(this HandleResource resource)
        {
            if (resource == null)
            {
                return IntPtr.Zero;
            }

            return resource.Handle;
        }
    }
}

namespace IronOcr.Assets.Extensions
{
    internal static class FractionValueExtensions
    {
        /// <summary>
        /// Divides by FractionLimits.Maximum and multiplies by Consts.Real(4). The overload below
        /// reverses both steps, so Convert(Convert(x)) returns x up to floating-point rounding.
        /// </summary>
        public static FractionValue Convert(double value)
        {
            return new FractionValue(value / FractionLimits.Maximum * Consts.Real(4));
        }

        public static double Convert(this FractionValue value)
        {
            // Computes Maximum * (v / k), where k is Consts.Real(4), undoing the scaling above.
            return FractionLimits.Maximum * (value.GetValue() / Consts.Real(4));
        }

        public static byte ToByte(this FractionValue value)
        {
            // The result is computed as in Convert and then cast to byte, which drops the
            // fraction, so 12.9 becomes 12.
            return (byte)(FractionLimits.Maximum * (value.GetValue() / Consts.Real(4)));
        }
    }
}

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// The constructor creates every helper once, and each getter returns that same instance, so
    /// all callers of one provider share them. Defaults is the exception: it returns the shared
    /// ByteDefaults.Instance rather than a per-provider field.
    /// </summary>
    internal sealed class ByteElementProvider : IElementProvider<byte>, IElementProvider
    {
        private readonly IElementConverter<byte> converter;

        private readonly IElementComparer<byte> comparer;

        private readonly IElementFormatter formatter;

        private readonly IElementArithmetic<byte> arithmetic;

        private readonly IElementParser<byte> parser;

        private readonly IElementSerializer serializer;

        private readonly IElementHasher hasher;

        private readonly IElementAllocator<byte> allocator;

        public ByteElementProvider()
        {
            converter = new ByteConverter();
            comparer = new ByteComparer();
            formatter = new ByteFormatter();
            arithmetic = new ByteArithmetic();
            parser = new ByteParser();
            serializer = new ByteSerializer();
            hasher = new ByteHasher();
            allocator = new ByteAllocator();
        }

        public IElementConverter<byte> Converter
        {
            get
            {
                return converter;
            }
        }

        public IElementComparer<byte> Comparer
        {
            get
            {
                return comparer;
            }
        }

        public IElementFormatter Formatter
        {
            get
            {
                return formatter;
            }
        }

        public IElementArithmetic<byte> Arithmetic
        {
            get
            {
                return arithmetic;
            }
        }

        public IElementParser<byte> Parser
        {
            get
            {
                return parser;
            }
        }

        public IElementSerializer Serializer
        {
            get
            {
                return serializer;
            }
        }

        public IElementHasher Hasher
        {
            get
            {
                return hasher;
            }
        }

        public IElementDefaults<byte> Defaults
        {
            get
            {
                return ByteDefaults.Instance;
            }
        }

        public IElementAllocator<byte> Allocator
        {
            get
            {
                return allocator;
            }
        }
    }
}

namespace IronOcr.Assets.Extensions
{
    internal static class NativeBytes
    {
        /// <summary>
        /// Requires memory that ends with a zero byte. The loop counts bytes before the first zero,
        /// and that zero is not included: for the bytes 41 42 00, length becomes 2 and two bytes
        /// are copied.
        /// </summary>
        public static unsafe byte[] Read(IntPtr pointer)
        {
            // A zero pointer gives null, which stays distinct from the empty array returned for a
            // terminator at the start.
            if (pointer == IntPtr.Zero)
            {
                return null;
            }

            int length = 0;
            byte* current = (byte*)(void*)pointer;
            while (*current++ != 0)
            {
                length += 1;
            }

            // A zero at the first byte returns a new empty array without calling Marshal.Copy.
            if (length == 0)
            {
                return new byte[0];
            }

            return Read(pointer, length);
        }

        /// <summary>
        /// Copies exactly length bytes with no terminator check. A length of zero gives an empty
        /// array, and a negative length makes the array allocation throw OverflowException.
        /// </summary>
        public static byte[] Read(IntPtr pointer, int length)
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }

            byte[] bytes = new byte[length];
            Marshal.Copy(pointer, bytes, 0, length);
            return bytes;
        }
    }
}
