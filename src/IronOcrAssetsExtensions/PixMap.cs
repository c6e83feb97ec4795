/*
 * Wraps native image operations for the nested LeptSDK class. Each public method turns its managed
 * arguments into native handles or pointer-sized integers, calls the entry point of the same name
 * on NativeMethods.Primary or NativeMethods.Fallback according to LeptonicaLoader.UsePrimary, and
 * then checks the native error output where one exists. Some methods store a newly returned
 * pointer in the shared Handle, some pass the current Handle and only check the error, and some
 * report no error at all. Temporary string, buffer, region and selection handles are disposed in
 * finally blocks, so they last only as long as the native call.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class PixMap
    {
        private sealed partial class LeptSDK : LeptonicaApi
        {
            /// <summary>
            /// Builds a native region from the PixSource and a native string from text, then passes
            /// both with the current Handle, value and mode. The returned pointer becomes the new
            /// Handle. The mode goes through enum, int, ulong and UIntPtr in turn, so an enum value
            /// of 3 arrives as (UIntPtr)3.
            /// </summary>
            public void ApplyRegion(PixSource source, string text, double value, ImageMode mode)
            {
                // The region handle is created outside the inner try, so if creating the text
                // handle throws, the outer finally still disposes the region.
                IHandle region = PixSource.CreateHandle(source);
                try
                {
                    IHandle textHandle = NativeString.Create(text);
                    try
                    {
                        IntPtr error = IntPtr.Zero;
                        // UsePrimary is read on every call rather than cached, so a change to it
                        // takes effect on the next operation. Both branches pass identical
                        // arguments.
                        IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.ApplyRegion(Handle, region.Handle, textHandle.Handle, value, (UIntPtr)(ulong)(int)mode, out error) : NativeMethods.Fallback.ApplyRegion(Handle, region.Handle, textHandle.Handle, value, (UIntPtr)(ulong)(int)mode, out error));
                        // Both the error pointer and the returned pointer go to CheckResult before
                        // Handle is assigned. If that check throws, Handle keeps its previous
                        // value.
                        CheckResult(error, result);
                        Handle = result;
                    }
                    finally
                    {
                        if (textHandle != null)
                        {
                            textHandle.Dispose();
                        }
                    }
                }
                finally
                {
                    if (region != null)
                    {
                        region.Dispose();
                    }
                }
            }

            /// <summary>
            /// Operates on the current Handle and returns nothing, so only the error output is
            /// checked. A negative index is not rejected here. In an unchecked context the
            /// int-to-ulong cast sign-extends, so -1 reaches native code as ulong.MaxValue.
            /// </summary>
            public void SetChannel(int index, ColorChannel channel, PixelMode mode)
            {
                IntPtr error;
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.SetChannel(Handle, (UIntPtr)(ulong)index, (UIntPtr)(ulong)(int)channel, (UIntPtr)(ulong)(int)mode, out error);
                }
                else
                {
                    NativeMethods.Fallback.SetChannel(Handle, (UIntPtr)(ulong)index, (UIntPtr)(ulong)(int)channel, (UIntPtr)(ulong)(int)mode, out error);
                }
                CheckError(error);
            }

            /// <summary>
            /// Converts the managed PixImage through PixImageMarshal for the duration of the call
            /// only. Handle is not reassigned, and the converted handle is disposed whether or not
            /// CheckError throws.
            /// </summary>
            public void Attach(PixImage image)
            {
                IHandle imageHandle = PixImageMarshal.ToHandle(image);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    if (LeptonicaLoader.UsePrimary)
                    {
                        NativeMethods.Primary.Attach(Handle, imageHandle.Handle, out error);
                    }
                    else
                    {
                        NativeMethods.Fallback.Attach(Handle, imageHandle.Handle, out error);
                    }
                    // CheckError runs inside the try, so the image handle is still disposed if it
                    // throws.
                    CheckError(error);
                }
                finally
                {
                    if (imageHandle != null)
                    {
                        imageHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Same in-place shape as SetChannel: the index is widened to UIntPtr, while the bool
            /// is passed as-is and marshaled however the NativeMethods declaration specifies.
            /// </summary>
            public void SetFlag(int index, bool enabled)
            {
                IntPtr error;
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.SetFlag(Handle, (UIntPtr)(ulong)index, enabled, out error);
                }
                else
                {
                    NativeMethods.Fallback.SetFlag(Handle, (UIntPtr)(ulong)index, enabled, out error);
                }
                CheckError(error);
            }

            /// <summary>
            /// Both doubles go to native code unchanged. Only the mode is widened to a
            /// pointer-sized unsigned value.
            /// </summary>
            public void Adjust(double first, double second, PixelMode mode)
            {
                IntPtr error;
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.Adjust(Handle, first, second, (UIntPtr)(ulong)(int)mode, out error);
                }
                else
                {
                    NativeMethods.Fallback.Adjust(Handle, first, second, (UIntPtr)(ulong)(int)mode, out error);
                }
                CheckError(error);
            }

            /// <summary>
            /// Four doubles pass straight through with the current Handle. Nothing is returned, so
            /// only the error output decides success.
            /// </summary>
            public void AdjustRange(double first, double second, double third, double fourth)
            {
                IntPtr error;
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.AdjustRange(Handle, first, second, third, fourth, out error);
                }
                else
                {
                    NativeMethods.Fallback.AdjustRange(Handle, first, second, third, fourth, out error);
                }
                CheckError(error);
            }

            /// <summary>
            /// Does not read the current Handle: it builds a new native object from the buffer and
            /// a slice of data, then replaces Handle with the result. No managed check compares
            /// offset and length with data.Length in this method.
            /// </summary>
            public void LoadBuffer(NativeBuffer<byte> buffer, byte[] data, int offset, int length)
            {
                IHandle bufferHandle = NativeBufferMarshal.ToHandle(buffer);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    // Offset and length are both widened through ulong to UIntPtr. An offset of 16
                    // and a length of 256 therefore arrive as (UIntPtr)16 and (UIntPtr)256.
                    IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.LoadBuffer(bufferHandle.Handle, data, (UIntPtr)(ulong)offset, (UIntPtr)(ulong)length, out error) : NativeMethods.Fallback.LoadBuffer(bufferHandle.Handle, data, (UIntPtr)(ulong)offset, (UIntPtr)(ulong)length, out error));
                    CheckResult(error, result);
                    Handle = result;
                }
                finally
                {
                    if (bufferHandle != null)
                    {
                        bufferHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Like LoadBuffer but without a separate byte array. The new Handle comes only from
            /// the converted buffer, and the previous Handle is not passed in.
            /// </summary>
            public void LoadFromBuffer(NativeBuffer<byte> buffer)
            {
                IHandle bufferHandle = NativeBufferMarshal.ToHandle(buffer);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.LoadFromBuffer(bufferHandle.Handle, out error) : NativeMethods.Fallback.LoadFromBuffer(bufferHandle.Handle, out error));
                    CheckResult(error, result);
                    Handle = result;
                }
                finally
                {
                    if (bufferHandle != null)
                    {
                        bufferHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Creates a native object from dimensions, a name, a pixel format and raw bytes,
            /// independent of the current Handle. The byte count travels separately from the array,
            /// so length, not data.Length, is what native code is told.
            /// </summary>
            public void Create(int width, int height, string name, PixelFormatKind format, byte[] data, int length)
            {
                IHandle nameHandle = NativeString.Create(name);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    // Width, height, format and length each become UIntPtr through ulong. For
                    // example, a 640 by 480 image sends (UIntPtr)640 and (UIntPtr)480.
                    IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Create((UIntPtr)(ulong)width, (UIntPtr)(ulong)height, nameHandle.Handle, (UIntPtr)(ulong)(int)format, data, (UIntPtr)(ulong)length, out error) : NativeMethods.Fallback.Create((UIntPtr)(ulong)width, (UIntPtr)(ulong)height, nameHandle.Handle, (UIntPtr)(ulong)(int)format, data, (UIntPtr)(ulong)length, out error));
                    CheckResult(error, result);
                    Handle = result;
                }
                finally
                {
                    if (nameHandle != null)
                    {
                        nameHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Unlike the other enums in this class, options, flags and mode are passed without
            /// casting. Their native form is fixed by the parameter types declared on
            /// NativeMethods. The decoded result replaces Handle after CheckResult.
            /// </summary>
            public void Decode(NativeBuffer<byte> buffer, PixMap.ReadOptions options, PixMap.ReadFlags flags, PixMap.ReadMode mode)
            {
                IHandle bufferHandle = NativeBufferMarshal.ToHandle(buffer);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Decode(bufferHandle.Handle, options, flags, mode, out error) : NativeMethods.Fallback.Decode(bufferHandle.Handle, options, flags, mode, out error));
                    CheckResult(error, result);
                    Handle = result;
                }
                finally
                {
                    if (bufferHandle != null)
                    {
                        bufferHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Converts the selection to a native handle, applies it to the current Handle in place
            /// and checks the error. The temporary selection handle is always disposed.
            /// </summary>
            public void ApplySelection(PixSelection selection)
            {
                IHandle selectionHandle = PixSelection.ToHandle(selection);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    if (LeptonicaLoader.UsePrimary)
                    {
                        NativeMethods.Primary.ApplySelection(Handle, selectionHandle.Handle, out error);
                    }
                    else
                    {
                        NativeMethods.Fallback.ApplySelection(Handle, selectionHandle.Handle, out error);
                    }
                    CheckError(error);
                }
                finally
                {
                    if (selectionHandle != null)
                    {
                        selectionHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// The setter has no error output, so nothing is checked after the native call. The
            /// early return in the primary branch still runs the finally block, so the text handle
            /// is disposed on both paths.
            /// </summary>
            public void SetName(string name)
            {
                IHandle textHandle = NativeString.Create(name);
                try
                {
                    if (LeptonicaLoader.UsePrimary)
                    {
                        NativeMethods.Primary.SetName(Handle, textHandle.Handle);
                        return;
                    }
                    NativeMethods.Fallback.SetName(Handle, textHandle.Handle);
                }
                finally
                {
                    if (textHandle != null)
                    {
                        textHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Same shape as SetName: a temporary native string, a native call with no error
            /// output, and disposal in finally after either branch.
            /// </summary>
            public void SetDescription(string description)
            {
                IHandle textHandle = NativeString.Create(description);
                try
                {
                    if (LeptonicaLoader.UsePrimary)
                    {
                        NativeMethods.Primary.SetDescription(Handle, textHandle.Handle);
                        return;
                    }
                    NativeMethods.Fallback.SetDescription(Handle, textHandle.Handle);
                }
                finally
                {
                    if (textHandle != null)
                    {
                        textHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Same shape as SetName and SetDescription, passing the comment text as a temporary
            /// native string.
            /// </summary>
            public void SetComment(string comment)
            {
                IHandle textHandle = NativeString.Create(comment);
                try
                {
                    if (LeptonicaLoader.UsePrimary)
                    {
                        NativeMethods.Primary.SetComment(Handle, textHandle.Handle);
                        return;
                    }
                    NativeMethods.Fallback.SetComment(Handle, textHandle.Handle);
                }
                finally
                {
                    if (textHandle != null)
                    {
                        textHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Passes only the current Handle. No error output exists, so any failure is not
            /// surfaced here.
            /// </summary>
            public void ResetState()
            {
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.ResetState(Handle);
                    return;
                }
                NativeMethods.Fallback.ResetState(Handle);
            }

            /// <summary>
            /// Same shape as ResetState: a single Handle argument with no error check.
            /// </summary>
            public void ClearData()
            {
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.ClearData(Handle);
                    return;
                }
                NativeMethods.Fallback.ClearData(Handle);
            }

            /// <summary>
            /// Same shape as ResetState and ClearData.
            /// </summary>
            public void Refresh()
            {
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.Refresh(Handle);
                    return;
                }
                NativeMethods.Fallback.Refresh(Handle);
            }

            /// <summary>
            /// Returns a new native object rather than changing the current one in place, so Handle
            /// is reassigned once CheckResult has seen both pointers.
            /// </summary>
            public void Scale(double x, double y)
            {
                IntPtr error;
                IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Scale(Handle, x, y, out error) : NativeMethods.Fallback.Scale(Handle, x, y, out error));
                CheckResult(error, result);
                Handle = result;
            }

            /// <summary>
            /// Passes the name as a temporary native string. The returned pointer replaces Handle,
            /// and the string is disposed in finally whether or not CheckResult throws.
            /// </summary>
            public void ApplyNamed(string name)
            {
                IHandle textHandle = NativeString.Create(name);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.ApplyNamed(Handle, textHandle.Handle, out error) : NativeMethods.Fallback.ApplyNamed(Handle, textHandle.Handle, out error));
                    CheckResult(error, result);
                    Handle = result;
                }
                finally
                {
                    if (textHandle != null)
                    {
                        textHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Width and height are converted to the signed IntPtr, not UIntPtr as elsewhere, so a
            /// negative width of -1 reaches native code as -1 rather than wrapping to a huge
            /// unsigned value.
            /// </summary>
            public void Resize(int width, int height)
            {
                IntPtr error;
                IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Resize(Handle, (IntPtr)width, (IntPtr)height, out error) : NativeMethods.Fallback.Resize(Handle, (IntPtr)width, (IntPtr)height, out error));
                CheckResult(error, result);
                Handle = result;
            }

            /// <summary>
            /// Takes only an angle. RotateWithMode below adds a mode argument, and both replace
            /// Handle with the returned pointer.
            /// </summary>
            public void Rotate(double angle)
            {
                IntPtr error;
                IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Rotate(Handle, angle, out error) : NativeMethods.Fallback.Rotate(Handle, angle, out error));
                CheckResult(error, result);
                Handle = result;
            }

            /// <summary>
            /// The mode is widened to UIntPtr like the other enum arguments. The angle is passed
            /// unchanged.
            /// </summary>
            public void RotateWithMode(double angle, PixelMode mode)
            {
                IntPtr error;
                IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.RotateWithMode(Handle, angle, (UIntPtr)(ulong)(int)mode, out error) : NativeMethods.Fallback.RotateWithMode(Handle, angle, (UIntPtr)(ulong)(int)mode, out error));
                CheckResult(error, result);
                Handle = result;
            }

            /// <summary>
            /// Same string-in, handle-out shape as ApplyNamed, calling the TransformWith entry
            /// point instead.
            /// </summary>
            public void TransformWith(string name)
            {
                IHandle textHandle = NativeString.Create(name);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.TransformWith(Handle, textHandle.Handle, out error) : NativeMethods.Fallback.TransformWith(Handle, textHandle.Handle, out error));
                    CheckResult(error, result);
                    Handle = result;
                }
                finally
                {
                    if (textHandle != null)
                    {
                        textHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Same shape as TransformWith, calling the FilterWith entry point.
            /// </summary>
            public void FilterWith(string name)
            {
                IHandle textHandle = NativeString.Create(name);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.FilterWith(Handle, textHandle.Handle, out error) : NativeMethods.Fallback.FilterWith(Handle, textHandle.Handle, out error));
                    CheckResult(error, result);
                    Handle = result;
                }
                finally
                {
                    if (textHandle != null)
                    {
                        textHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Works in place: no pointer comes back, so Handle is untouched and only CheckError
            /// runs. The kind enum is widened to UIntPtr, and the two doubles pass unchanged.
            /// </summary>
            public void ApplyFilter(FilterKind kind, double first, double second)
            {
                IntPtr error;
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.ApplyFilter(Handle, (UIntPtr)(ulong)(int)kind, first, second, out error);
                }
                else
                {
                    NativeMethods.Fallback.ApplyFilter(Handle, (UIntPtr)(ulong)(int)kind, first, second, out error);
                }
                CheckError(error);
            }

            /// <summary>
            /// Three doubles and a mode produce a new native object, which becomes Handle after
            /// CheckResult.
            /// </summary>
            public void Warp(double first, double second, double third, PixelMode mode)
            {
                IntPtr error;
                IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Warp(Handle, first, second, third, (UIntPtr)(ulong)(int)mode, out error) : NativeMethods.Fallback.Warp(Handle, first, second, third, (UIntPtr)(ulong)(int)mode, out error));
                CheckResult(error, result);
                Handle = result;
            }

            /// <summary>
            /// The only method here that returns the native result to its caller instead of storing
            /// it. Handle stays unchanged, and the result is checked before being handed back.
            /// </summary>
            public IntPtr ConvertMode(PixelMode mode)
            {
                IntPtr error;
                IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.ConvertMode(Handle, (UIntPtr)(ulong)(int)mode, out error) : NativeMethods.Fallback.ConvertMode(Handle, (UIntPtr)(ulong)(int)mode, out error));
                CheckResult(error, result);
                return result;
            }

            /// <summary>
            /// A single double is passed unchanged, and the returned pointer replaces Handle after
            /// CheckResult.
            /// </summary>
            public void Threshold(double value)
            {
                IntPtr error;
                IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Threshold(Handle, value, out error) : NativeMethods.Fallback.Threshold(Handle, value, out error));
                CheckResult(error, result);
                Handle = result;
            }

            /// <summary>
            /// Works in place on the current Handle. The rotation enum is widened to UIntPtr and
            /// only the error output is checked.
            /// </summary>
            public void Orient(RotationKind rotation)
            {
                IntPtr error;
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.Orient(Handle, (UIntPtr)(ulong)(int)rotation, out error);
                }
                else
                {
                    NativeMethods.Fallback.Orient(Handle, (UIntPtr)(ulong)(int)rotation, out error);
                }
                CheckError(error);
            }

            /// <summary>
            /// The key and value become two nested native strings. The value is disposed in the
            /// inner finally before the key in the outer one. No error output exists, in contrast
            /// to WriteProperty.
            /// </summary>
            public void SetProperty(string key, string value)
            {
                IHandle keyHandle = NativeString.Create(key);
                try
                {
                    // Created inside the outer try, so a failure here still disposes the key
                    // handle.
                    IHandle valueHandle = NativeString.Create(value);
                    try
                    {
                        if (LeptonicaLoader.UsePrimary)
                        {
                            NativeMethods.Primary.SetProperty(Handle, keyHandle.Handle, valueHandle.Handle);
                            return;
                        }
                        NativeMethods.Fallback.SetProperty(Handle, keyHandle.Handle, valueHandle.Handle);
                    }
                    finally
                    {
                        if (valueHandle != null)
                        {
                            valueHandle.Dispose();
                        }
                    }
                }
                finally
                {
                    if (keyHandle != null)
                    {
                        keyHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Takes the same inputs as SetProperty but calls an entry point with an error output
            /// and checks it. Callers who need failures reported would use this method.
            /// </summary>
            public void WriteProperty(string key, string value)
            {
                IHandle keyHandle = NativeString.Create(key);
                try
                {
                    IHandle valueHandle = NativeString.Create(value);
                    try
                    {
                        IntPtr error = IntPtr.Zero;
                        if (LeptonicaLoader.UsePrimary)
                        {
                            NativeMethods.Primary.WriteProperty(Handle, keyHandle.Handle, valueHandle.Handle, out error);
                        }
                        else
                        {
                            NativeMethods.Fallback.WriteProperty(Handle, keyHandle.Handle, valueHandle.Handle, out error);
                        }
                        // Checked while both strings are still alive. The finally blocks then
                        // dispose value and key, in that order.
                        CheckError(error);
                    }
                    finally
                    {
                        if (valueHandle != null)
                        {
                            valueHandle.Dispose();
                        }
                    }
                }
                finally
                {
                    if (keyHandle != null)
                    {
                        keyHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Both the mode and the int value go through ulong to UIntPtr. A value of -1 would
            /// therefore sign-extend, just as the index does in SetChannel.
            /// </summary>
            public void SetMode(PixelMode mode, int value)
            {
                IntPtr error;
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.SetMode(Handle, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)value, out error);
                }
                else
                {
                    NativeMethods.Fallback.SetMode(Handle, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)value, out error);
                }
                CheckError(error);
            }

            /// <summary>
            /// Converts the NativeArray to a temporary handle, writes it at the given index of the
            /// current Handle and checks the error. The array handle is disposed even if CheckError
            /// throws.
            /// </summary>
            public void SetData(int index, NativeArray<byte> data)
            {
                IHandle dataHandle = NativeArrayMarshal.ToHandle(data);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    if (LeptonicaLoader.UsePrimary)
                    {
                        NativeMethods.Primary.SetData(Handle, (UIntPtr)(ulong)index, dataHandle.Handle, out error);
                    }
                    else
                    {
                        NativeMethods.Fallback.SetData(Handle, (UIntPtr)(ulong)index, dataHandle.Handle, out error);
                    }
                    CheckError(error);
                }
                finally
                {
                    if (dataHandle != null)
                    {
                        dataHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Returns the native comparison result only after CheckError has run. A reported error
            /// therefore takes effect before the caller sees the bool. ToNative is evaluated only
            /// in the branch that is chosen.
            /// </summary>
            public bool Matches(IPixelList<byte> values)
            {
                IntPtr error;
                bool result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Matches(Handle, PixelListMarshal.ToNative(values), out error) : NativeMethods.Fallback.Matches(Handle, PixelListMarshal.ToNative(values), out error));
                CheckError(error);
                return result;
            }

            /// <summary>
            /// Hands a raw pointer to native code as-is, with no conversion and no error check.
            /// </summary>
            public void SetPointer(IntPtr value)
            {
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.SetPointer(Handle, value);
                    return;
                }
                NativeMethods.Fallback.SetPointer(Handle, value);
            }

            /// <summary>
            /// The option value is passed without casting. As with Decode, its native form comes
            /// from the NativeMethods declaration. No error is checked.
            /// </summary>
            public void SetOption(PixMap.NativeOption option)
            {
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.SetOption(Handle, option);
                    return;
                }
                NativeMethods.Fallback.SetOption(Handle, option);
            }

            /// <summary>
            /// Converts the pixel list with PixelListMarshal.ToNative and passes it with the
            /// current Handle. Nothing is returned, so success rests on CheckError alone.
            /// </summary>
            public void WriteValues(IPixelList<byte> values)
            {
                IntPtr error;
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.WriteValues(Handle, PixelListMarshal.ToNative(values), out error);
                }
                else
                {
                    NativeMethods.Fallback.WriteValues(Handle, PixelListMarshal.ToNative(values), out error);
                }
                CheckError(error);
            }

            /// <summary>
            /// Mirrors WriteValues in argument shape, calling the ReadValues entry point. Whatever
            /// native code does with the list, the managed side only checks the error output.
            /// </summary>
            public void ReadValues(IPixelList<byte> values)
            {
                IntPtr error;
                if (LeptonicaLoader.UsePrimary)
                {
                    NativeMethods.Primary.ReadValues(Handle, PixelListMarshal.ToNative(values), out error);
                }
                else
                {
                    NativeMethods.Fallback.ReadValues(Handle, PixelListMarshal.ToNative(values), out error);
                }
                CheckError(error);
            }

            /// <summary>
            /// Two doubles, a bool and a widened mode produce a new native object, which replaces
            /// Handle after CheckResult.
            /// </summary>
            public void Enhance(double first, double second, bool enabled, PixelMode mode)
            {
                IntPtr error;
                IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Enhance(Handle, first, second, enabled, (UIntPtr)(ulong)(int)mode, out error) : NativeMethods.Fallback.Enhance(Handle, first, second, enabled, (UIntPtr)(ulong)(int)mode, out error));
                CheckResult(error, result);
                Handle = result;
            }

            /// <summary>
            /// Like Resize, width and height use the signed IntPtr. The two doubles pass unchanged,
            /// and the returned pointer becomes the new Handle.
            /// </summary>
            public void Smooth(int width, int height, double first, double second)
            {
                IntPtr error;
                IntPtr result = (LeptonicaLoader.UsePrimary ? NativeMethods.Primary.Smooth(Handle, (IntPtr)width, (IntPtr)height, first, second, out error) : NativeMethods.Fallback.Smooth(Handle, (IntPtr)width, (IntPtr)height, first, second, out error));
                CheckResult(error, result);
                Handle = result;
            }
        }
    }
}
